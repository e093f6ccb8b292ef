using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All input and output go through ctx and ram: register 4 holds the object's guest address on
    /// entry, and results are written into that object's memory. Registers 16–19, 31 and F20 are
    /// saved in the frame and restored before leaving.
    /// </summary>
    public static unsafe void sub_001E71A0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's guest address; when it returns true the method exits
        // before any frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001E71A0, ctx, ram)) return;
        // Register 29 acts as the stack pointer. The frame is 192 bytes and is released by the
        // same amount in the epilogue. Offsets 0–91 are scratch for candidate and difference
        // vectors, and 96–179 hold saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-192);
        // Registers 16–19 are saved as full 128-bit values, register 31 as 64 bits and F20 as a
        // raw 32-bit pattern at 176. Each slot must match its reload in the epilogue, or the
        // caller gets corrupted registers back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 19 keeps the object pointer for the rest of the method; adding register 0,
        // which reads as zero, makes this a plain move. Every result lands at offsets 20, 24 and
        // 28 of this object.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // The object's word at +4 points to a descriptor. Its byte +26 is the mode, byte +28 the
        // spread used by the jitter paths, bit 0 of byte +25 a flag, and its first six floats the
        // box bounds.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26));
        // The compare is unsigned, so modes 0–13 index the table. A mode of 14 or more skips the
        // whole block and falls to the restore sequence, leaving the object untouched.
        ctx->SetU64(3, (ctx->GetU64(4) < 14) ? 1UL : 0UL);
        bool _bc_0 = ctx->GetU64(3) == 0;
        // This constant is set before the branch result is acted on, so register 2 holds it on
        // both paths; only the table path uses it.
        ctx->SetS32(2, unchecked((int)4980736));
        if (!_bc_0)
        {
            // Table address = mode × 4 plus a base built from the two constants, and each entry is
            // a 32-bit guest code address. Example: mode 3 reads the word 12 bytes past the base.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + (int)-29520);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Only the four addresses that have bodies in this method are resolved to local
            // labels.
            switch (ctx->GetU32(4))
            {
                case 0x001E71EC:
                    goto L_001E71EC;
                case 0x001E720C:
                    goto L_001E720C;
                case 0x001E74C0:
                    goto L_001E74C0;
                case 0x001E7934:
                    goto L_001E7934;
            }
            // Any other table word goes to JumpIndirect and the method returns at once, so the
            // epilogue below does not run on this path.
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
            // Copy mode: the words at descriptor +0, +4 and +8 go bit for bit into the object's
            // +20, +24 and +28. They pass through FPU registers with no arithmetic applied.
            L_001E71EC:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            // _cp2 is always 1, so the goto is unconditional. It comes after the store so the
            // third word is written before the jump; the same pattern recurs throughout the
            // method.
            int _cp2 = unchecked((int)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetFpuBits(0));
            if (_cp2 != 0) { goto L_RestoreS0; }
            // Jitter mode. The word at the object itself points to a header whose +32 and +36
            // words are the start and end addresses of a run of 28-byte records.
            L_001E720C:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // The constant built in register 3 multiplies the byte distance end − start. The low
            // 32 bits of the product, shifted right by 2, give the value tested for zero, and an
            // equal start and end gives 0 and takes the fallback below.
            ctx->SetS32(3, unchecked((int)3067805696U));
            ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
            {
                // The product is widened to 64 bits so HI and LO receive its upper and lower
                // halves, as a signed 32×32 multiply leaves them. Only the low half goes on into
                // register 2.
                long _full = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_full;
                ctx->HI = (ulong)(int)(_full >> 32);
                ctx->SetS32(2, unchecked((int)_full));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            bool _bc_1 = ctx->GetU64(2) == 0;
            // Register 17 becomes the cursor at the first record before the branch, so the loop
            // below starts from it.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (_bc_1)
            {
                // Fallback when the tested value is zero: each component is a sub_00262AF0 result
                // modulo the divisor in register 16, which is set to 40 before the first call,
                // converted to float. Example: a result of 123 gives 123 mod 40 = 3, stored as
                // 3.0. Register 31 is set to a guest return address before every such call.
                ctx->SetU64(31, unchecked((ulong)(int)1995324UL));
                ctx->SetS32(16, unchecked((int)40));
                sub_00262AF0(ctx, ram);
                uint _dv_num = ctx->GetU32(2);
                uint _dv_den = ctx->GetU32(16);
                // A zero divisor does not throw: LO becomes all ones and HI the numerator. Only
                // HI, the remainder, is used afterwards.
                if (_dv_den == 0)
                {
                    ctx->LO = 0xFFFFFFFFFFFFFFFF;
                    ctx->HI = unchecked((ulong)(int)_dv_num);
                }
                else
                {
                    ctx->LO = unchecked((ulong)(int)(_dv_num / _dv_den));
                    ctx->HI = unchecked((ulong)(int)(_dv_num % _dv_den));
                }
                // RuntimeDispatcher.Break is raised with code 7 when the checked register is zero.
                // The check runs after the division, whose C# operators the branch above already
                // shields from a zero divisor.
                if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                // Registers 17 and 18 are set to 40 here, and the next two zero checks read them.
                // The divisor for all three divisions still comes from register 16.
                ctx->SetS32(17, unchecked((int)40));
                ctx->SetS32(18, unchecked((int)40));
                ctx->SetU64(3, ctx->HI);
                // The remainder in HI is moved into FPU bits, and CvtSW turns it from a signed
                // integer into a float before it is stored at +20.
                ctx->SetFpuBits(0, (uint)ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetU64(31, unchecked((ulong)(int)1995368UL));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetFpuBits(0));
                sub_00262AF0(ctx, ram);
                uint _dv_num_2 = ctx->GetU32(2);
                uint _dv_den_2 = ctx->GetU32(16);
                if (_dv_den_2 == 0)
                {
                    ctx->LO = 0xFFFFFFFFFFFFFFFF;
                    ctx->HI = unchecked((ulong)(int)_dv_num_2);
                }
                else
                {
                    ctx->LO = unchecked((ulong)(int)(_dv_num_2 / _dv_den_2));
                    ctx->HI = unchecked((ulong)(int)(_dv_num_2 % _dv_den_2));
                }
                if (ctx->GetU64(17) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                ctx->SetU64(3, ctx->HI);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetU64(31, unchecked((ulong)(int)1995404UL));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetFpuBits(0));
                sub_00262AF0(ctx, ram);
                uint _dv_num_4 = ctx->GetU32(2);
                uint _dv_den_4 = ctx->GetU32(16);
                if (_dv_den_4 == 0)
                {
                    ctx->LO = 0xFFFFFFFFFFFFFFFF;
                    ctx->HI = unchecked((ulong)(int)_dv_num_4);
                }
                else
                {
                    ctx->LO = unchecked((ulong)(int)(_dv_num_4 / _dv_den_4));
                    ctx->HI = unchecked((ulong)(int)(_dv_num_4 % _dv_den_4));
                }
                if (ctx->GetU64(18) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                ctx->SetU64(3, ctx->HI);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // With a divisor of 40, each stored component lies in 0.0–39.0, and no base value
                // is added in this fallback.
                int _cp2_2 = unchecked((int)1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetFpuBits(0));
                if (_cp2_2 != 0) { goto L_RestoreS0; }
            }
            // F20 holds the best squared distance so far and starts as this constant bit pattern.
            // Each candidate first checks whether F20 still equals the same constant; while it
            // does, the distance test is skipped, so the first candidate is accepted outright.
            ctx->SetS32(1, unchecked((int)3212836864U));
            ctx->SetFpuBits(20, (uint)ctx->GetU32(1));
            // An equal start and end means no records: the object is not written. S0 is reloaded
            // here because the jump target lies past its reload.
            bool _bc_2 = ctx->GetU64(17) == ctx->GetU64(4);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (_bc_2) { goto L_RestoreRegisters; }
            // Register 3 is re-read as the descriptor at the top of each pass, because the tail of
            // the loop reuses it for the header pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            while (true)
            {
                // Per-axis jitter: with spread s from descriptor byte +28, the divisor is n = 2s +
                // 1. The unsigned remainder r mod n lies in 0..2s, and the component becomes
                // record value + r − s. Example: s = 3 gives n = 7 and offsets −3..+3.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                if (ctx->GetU64(16) == 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1995492UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_5 = ctx->GetU32(2);
                    uint _dv_den_5 = ctx->GetU32(16);
                    if (_dv_den_5 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_5);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_5 / _dv_den_5));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_5 % _dv_den_5));
                    }
                    if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                // X is record +0 plus the remainder, minus s re-read from the descriptor. The sum
                // is kept at stack +0 as the candidate's first component.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                if (ctx->GetU64(16) == 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1995588UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_6 = ctx->GetU32(2);
                    uint _dv_den_6 = ctx->GetU32(16);
                    if (_dv_den_6 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_6);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_6 / _dv_den_6));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_6 % _dv_den_6));
                    }
                    if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                // Y follows the same steps using record +4, and the result goes to stack +4.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                bool _bc_3 = ctx->GetU64(16) == 0;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_bc_3)
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1995684UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_7 = ctx->GetU32(2);
                    uint _dv_den_7 = ctx->GetU32(16);
                    if (_dv_den_7 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_7);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_7 / _dv_den_7));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_7 % _dv_den_7));
                    }
                    if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    int _cp2_3 = unchecked((int)1);
                    // The descriptor pointer is reloaded into register 2 on both paths, before the
                    // Z step reads its spread byte.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (_cp2_3 != 0) { goto L_Loop1RandZ; }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                L_Loop1RandZ:
                ctx->SetFpuBits(1, (uint)ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                // Z is record +8 plus the remainder minus s. It becomes the candidate's third
                // component, saved at stack +8.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 28));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(3));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetS32(1, unchecked((int)3212836864U));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // The equality test against the starting constant is taken here, before F20 can
                // change in this pass. Its result is read only after the difference vector is
                // built.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                // The difference candidate − record for each axis goes to stack +32..+40. With the
                // jitter above, each component equals r − s, so its squared length measures how
                // far the candidate sits from its record.
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
                // LoadDoubleLeft and LoadDoubleRight on +39 and +32 together read the 8 bytes at
                // +32 without needing alignment. With the word at +40, this copies the 12-byte
                // difference to stack +16..+27, where the length computation reads it.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
                bool _bc_4 = ctx->Cop1Condition;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                // Except for the first candidate, the squared length x² + y² + z² must be strictly
                // below F20. A tie or a larger value skips to the next record and keeps the stored
                // vector.
                if (!_bc_4)
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    bool _bc_5 = !ctx->Cop1Condition;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (_bc_5) { goto L_Loop1Next; }
                }
                // On acceptance the squared length is recomputed, the 12-byte candidate at stack
                // +0 is copied to the object's +20..+31, and F20 becomes the new best. Example:
                // with a best of 5.0, differences (1, −1, 1) give 3.0 < 5.0, so the candidate is
                // stored and F20 becomes 3.0.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 27);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetU32(3));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                L_Loop1Next:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(17, ctx->GetS32(17) + 28);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            }
            // After the loop, S0 is reloaded before jumping past the shared reload point.
            int _cp2_b = unchecked((int)1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (_cp2_b != 0) { goto L_RestoreRegisters; }
            // Box mode runs the same header test as jitter mode. A nonzero value leads to the flag
            // check and the per-record loop; zero leads to a fallback that samples straight from
            // the descriptor bounds.
            L_001E74C0:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, unchecked((int)3067805696U));
            ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
            {
                long _full_2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_full_2;
                ctx->HI = (ulong)(int)(_full_2 >> 32);
                ctx->SetS32(2, unchecked((int)_full_2));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            if (ctx->GetU64(2) != 0)
            {
                // Register 3 holds the descriptor when the code reaches the flag test after this
                // block.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                // For X, the width is descriptor +12 minus descriptor +0 plus this constant,
                // converted to an integer by CvtWS. That integer is both the divisor and the
                // zero-checked value; a zero width skips the call and uses a remainder of 0.
                ctx->SetS32(1, unchecked((int)1065353216U));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                bool _bc_6 = ctx->GetU64(16) == 0;
                // Register 17 copies the divisor, so the break check after the division sees the
                // same value.
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_bc_6)
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1996060UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_8 = ctx->GetU32(2);
                    uint _dv_den_8 = ctx->GetU32(16);
                    if (_dv_den_8 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_8);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_8 / _dv_den_8));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_8 % _dv_den_8));
                    }
                    if (ctx->GetU64(17) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    int _cp2_4 = unchecked((int)1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (_cp2_4 != 0) { goto L_BoxX; }
                }
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                // X becomes descriptor +0 plus the remainder. Example: a width that converts to 5
                // gives remainders 0..4, so X lands on descriptor +0 plus 0.0 to 4.0 in whole
                // steps.
                L_BoxX:
                ctx->SetFpuBits(1, (uint)ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, unchecked((int)1065353216U));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetFpuBits(0));
                // Y takes its width from descriptor +4 minus +16 and adds the remainder to +16; Z
                // does the same with +8 and +20. These pairings match the clamps in the per-record
                // loop, where +16 and +20 are floors and +4 and +8 ceilings.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                bool _bc_7 = ctx->GetU64(16) == 0;
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_bc_7)
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1996164UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_9 = ctx->GetU32(2);
                    uint _dv_den_9 = ctx->GetU32(16);
                    if (_dv_den_9 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_9);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_9 / _dv_den_9));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_9 % _dv_den_9));
                    }
                    if (ctx->GetU64(17) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    int _cp2_5 = unchecked((int)1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (_cp2_5 != 0) { goto L_BoxY; }
                }
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                L_BoxY:
                ctx->SetFpuBits(1, (uint)ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, unchecked((int)1065353216U));
                ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                bool _bc_8 = ctx->GetU64(16) == 0;
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_bc_8)
                {
                    ctx->SetU64(31, unchecked((ulong)(int)1996268UL));
                    sub_00262AF0(ctx, ram);
                    uint _dv_num_10 = ctx->GetU32(2);
                    uint _dv_den_10 = ctx->GetU32(16);
                    if (_dv_den_10 == 0)
                    {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = unchecked((ulong)(int)_dv_num_10);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(int)(_dv_num_10 / _dv_den_10));
                        ctx->HI = unchecked((ulong)(int)(_dv_num_10 % _dv_den_10));
                    }
                    if (ctx->GetU64(17) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(3, ctx->HI);
                    int _cp2_6 = unchecked((int)1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (_cp2_6 != 0) { goto L_BoxZ; }
                }
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                L_BoxZ:
                ctx->SetFpuBits(1, (uint)ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                int _cp2_7 = unchecked((int)1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetFpuBits(0));
                if (_cp2_7 != 0) { goto L_RestoreS0; }
            }
            // When bit 0 of descriptor byte +25 is set, sub_001E7A68 does the whole job, with the
            // object pointer as its argument. Register 17 is loaded with the first record before
            // the branch either way.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 25));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool _bc_9 = ctx->GetU64(2) == 0;
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_bc_9)
            {
                ctx->SetU64(31, unchecked((ulong)(int)1996352UL));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // After that call the method goes straight to the epilogue, and nothing here
                // writes the object further.
                sub_001E7A68(ctx, ram);
                int _cp2_8 = unchecked((int)1);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                if (_cp2_8 != 0) { goto L_RestoreRegisters; }
            }
            // The best-distance start value and the early exit for an empty record range are the
            // same as in jitter mode.
            ctx->SetS32(1, unchecked((int)3212836864U));
            ctx->SetFpuBits(20, (uint)ctx->GetU32(1));
            bool _bc_a = ctx->GetU64(17) == ctx->GetU64(4);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (_bc_a) { goto L_RestoreRegisters; }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            while (true)
            {
                // Each axis window is record value ± s clamped to the descriptor box: X low =
                // max(x − s, +0) and X high = min(x + s, +12); Y low = max(y − s, +16) and Y high
                // = min(y + s, +4); Z low = max(z − s, +20) and Z high = min(z + s, +8). They are
                // stored at stack +0, +16, +20, +4, +24 and +8.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[7] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->F[7] = Ps2Float.Max(ctx->F[7], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(7));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->F[6] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[6] = Ps2Float.Min(ctx->F[6], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(6));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                ctx->F[5] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[5] = Ps2Float.Min(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(5));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[4] = Ps2Float.Min(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(4));
                // The X window test is taken early and held in Cop1Condition while the Y and Z
                // lows are computed.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[7]);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                ctx->F[3] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
                ctx->F[3] = Ps2Float.Max(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
                ctx->F[2] = Ps2Float.Max(ctx->F[2], ctx->F[0]);
                bool _bc_b = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(2));
                // If any axis has its high end below its low end, the record is skipped with no
                // sample drawn, leaving the stored vector and F20 untouched.
                if (!_bc_b)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[3]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        goto L_Loop2Advance;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[2]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        goto L_Loop2Advance;
                    }
                    // X sample: n = CvtWS(high − low) + 1, and the result is low + (remainder mod
                    // n). Example: record X 5.0, s = 2 and box X 4.0..10.0 give the window
                    // 4.0..7.0 and n = 4, so the sample is 4.0, 5.0, 6.0 or 7.0.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->SetS32(16, ctx->GetS32(2) + 1);
                    bool _bc_c = ctx->GetU64(16) == 0;
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_bc_c)
                    {
                        ctx->SetU64(31, unchecked((ulong)(int)1996672UL));
                        sub_00262AF0(ctx, ram);
                        uint _dv_num_11 = ctx->GetU32(2);
                        uint _dv_den_11 = ctx->GetU32(16);
                        if (_dv_den_11 == 0)
                        {
                            ctx->LO = 0xFFFFFFFFFFFFFFFF;
                            ctx->HI = unchecked((ulong)(int)_dv_num_11);
                        }
                        else
                        {
                            ctx->LO = unchecked((ulong)(int)(_dv_num_11 / _dv_den_11));
                            ctx->HI = unchecked((ulong)(int)(_dv_num_11 % _dv_den_11));
                        }
                        if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                        ctx->SetU64(3, ctx->HI);
                        int _cp2_9 = unchecked((int)1);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        if (_cp2_9 != 0) { goto L_Loop2RandY; }
                    }
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    L_Loop2RandY:
                    ctx->SetFpuBits(3, (uint)ctx->GetU32(3));
                    ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                    ctx->SetS32(16, ctx->GetS32(2) + 1);
                    bool _bc_d = ctx->GetU64(16) == 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                    if (!_bc_d)
                    {
                        ctx->SetU64(31, unchecked((ulong)(int)1996756UL));
                        sub_00262AF0(ctx, ram);
                        uint _dv_num_12 = ctx->GetU32(2);
                        uint _dv_den_12 = ctx->GetU32(16);
                        if (_dv_den_12 == 0)
                        {
                            ctx->LO = 0xFFFFFFFFFFFFFFFF;
                            ctx->HI = unchecked((ulong)(int)_dv_num_12);
                        }
                        else
                        {
                            ctx->LO = unchecked((ulong)(int)(_dv_num_12 / _dv_den_12));
                            ctx->HI = unchecked((ulong)(int)(_dv_num_12 % _dv_den_12));
                        }
                        if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                        ctx->SetU64(3, ctx->HI);
                        int _cp2_a = unchecked((int)1);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                        if (_cp2_a != 0) { goto L_Loop2RandZ; }
                    }
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    L_Loop2RandZ:
                    ctx->SetFpuBits(3, (uint)ctx->GetU32(3));
                    ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                    ctx->SetS32(16, ctx->GetS32(2) + 1);
                    bool _bc_e = ctx->GetU64(16) == 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                    if (!_bc_e)
                    {
                        ctx->SetU64(31, unchecked((ulong)(int)1996844UL));
                        sub_00262AF0(ctx, ram);
                        uint _dv_num_13 = ctx->GetU32(2);
                        uint _dv_den_13 = ctx->GetU32(16);
                        if (_dv_den_13 == 0)
                        {
                            ctx->LO = 0xFFFFFFFFFFFFFFFF;
                            ctx->HI = unchecked((ulong)(int)_dv_num_13);
                        }
                        else
                        {
                            ctx->LO = unchecked((ulong)(int)(_dv_num_13 / _dv_den_13));
                            ctx->HI = unchecked((ulong)(int)(_dv_num_13 % _dv_den_13));
                        }
                        if (ctx->GetU64(16) == 0) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                        ctx->SetU64(3, ctx->HI);
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetFpuBits(2, (uint)ctx->GetU32(3));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    // As in jitter mode, F20 is compared with the starting constant so the first
                    // in-window candidate is accepted without a distance test.
                    ctx->SetS32(1, unchecked((int)3212836864U));
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    // The difference candidate − record goes to stack +80..+88 and is copied as 12
                    // bytes to +64..+75, where the squared length is read.
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                    ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(3));
                    bool _bc_f = ctx->Cop1Condition;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    // A candidate replaces the stored vector only when its squared distance to its
                    // record is strictly below F20. On acceptance the 12 bytes at stack +48 go to
                    // the object's +20..+31, and F20 takes the new squared length.
                    if (!_bc_f)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                        bool _bc_g = !ctx->Cop1Condition;
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                        if (_bc_g) { goto L_Loop2Next; }
                    }
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 27);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 20);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetU32(3));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                }
                // The two early skip paths join at L_Loop2Advance with register 3 already holding
                // the header, so its end word at +36 can be read. The 28-byte step and the
                // exact-equality stop are as in jitter mode.
                L_Loop2Next:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                L_Loop2Advance:
                ctx->SetS32(17, ctx->GetS32(17) + 28);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            }
            int _cp2_c = unchecked((int)1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (_cp2_c != 0) { goto L_RestoreRegisters; }
            // Node mode. A pointer is read at a guest address formed from register 3 plus an
            // offset; the 32-bit unsigned addition wraps, which acts as a negative displacement.
            // The word at +40 of the result is the first node, and a null there ends the method.
            L_001E7934:
            ctx->SetS32(3, unchecked((int)5308416));
            ctx->SetS32(1, unchecked((int)1230503936));
            // F6 starts as this constant and holds the smallest squared distance accepted so far.
            // It has no first-candidate shortcut, so a record must come in strictly below this
            // start value for anything to be written.
            ctx->SetFpuBits(6, (uint)ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388U));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            bool _bc_h = ctx->GetU64(6) == 0;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (_bc_h) { goto L_RestoreRegisters; }
            // F7 is a scale factor applied to both integers taken from each node. Register 7 keeps
            // the value 1 that seeds the per-node test.
            ctx->SetS32(1, unchecked((int)1031798784U));
            ctx->SetFpuBits(7, (uint)ctx->GetU32(1));
            ctx->SetS32(7, unchecked((int)1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 232));
            while (true)
            {
                // Register 3 becomes 1, then 0 if the sign-extended halfword at +156 is zero; that
                // halfword is read through the pointer at node +232. A zero halfword skips the
                // node and moves on to the one at +184.
                ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 156));
                if (ctx->GetU64(4) == 0) { ctx->SetU64(3, ctx->GetU64(0)); }
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184));
                }
                else
                {
                    // The 8 bytes at node +196 are copied unaligned to stack +0, and both 32-bit
                    // integers are scaled by F7. The second becomes F4, paired with record +0 and
                    // object +20; the first becomes F3, paired with record +4 and object +24. The
                    // third component is the register-0 word written to stack +24.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 203);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 196);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(3) + 32);
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
                    // The record range comes from the header at the object's first word, as in the
                    // other modes. An empty range skips straight to the next node.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184));
                    }
                    else
                    {
                        // F4, F3 and F5 hold the node's scaled point for the whole inner loop.
                        // Register 3 keeps the address of header +32 so the end word at +36 can be
                        // re-read on each pass.
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                        ctx->SetFpuBits(4, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(3, ctx->GetFpuBits(1));
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        while (true)
                        {
                            // Computes the squared distance from each record's first three floats
                            // to the node's point. When it is strictly below F6, the point is
                            // written to the object and F6 shrinks to that distance. Because F6
                            // carries over between nodes, the final vector belongs to the node
                            // that came closest to any record.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetFpuBits(4));
                                ctx->SetFpuBits(6, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetFpuBits(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetFpuBits(5));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            }
                            // Records are 28 bytes apart, and the stop test is exact equality with
                            // the end word, as in the other loops.
                            ctx->SetS32(4, ctx->GetS32(4) + 28);
                            if (ctx->GetU64(4) == ctx->GetU64(2))
                            {
                                break;
                            }
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        }
                        // The empty-range path and the end of the loop both take the next node
                        // from +184, and a null pointer ends the walk.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184));
                    }
                }
                if (ctx->GetU64(6) == 0)
                {
                    break;
                }
                // For the next node, the pointer at +232 is fetched before its halfword test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 232));
            }
        }
        // Shared exit: paths that have not yet reloaded S0 enter here, while those that already
        // did jump one step further to L_RestoreRegisters.
        L_RestoreS0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        L_RestoreRegisters:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // The return address is reloaded from the frame, since every call above set register 31 to
        // its own return point.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        // The frame is released by the same 192 bytes it was allocated with, and
        // RuntimeDispatcher.OnReturn receives the restored guest return address.
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
