/*
 * Eases four float fields of a guest object toward target values and counts down a word on that
 * object once all four have arrived. The object pointer is the word at the address in register 4.
 * The targets come from records that sub_00346200 returns for the values in registers 5 and 6.
 * Each field follows the same pattern. The difference (target minus current) goes through
 * sub_0035D6E8. If that result is not above a fixed threshold, the field snaps to the target and a
 * flag register is set to 1. Otherwise the field moves by a step equal to the difference times a
 * factor loaded from fixed memory times a rate kept in F23, and the flag is cleared. All state
 * lives in ctx registers and guest RAM. The callee-saved registers spilled at entry are restored
 * before OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;


namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest routine with MIPS conventions: arguments arrive in registers 4 to 6, float arguments
    /// go in F12, float results come back in F0 and integer results in register 2.
    /// </summary>
    public static unsafe void sub_0030BD2C(Castaway.Core.CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // completely, without touching the stack or registers.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x30BD2Cu, ctx, ram)) {
            return;
        }
        // Reserves a 192-byte frame. Every save and restore below is addressed from register 29,
        // so it must not change until the final pop.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(-192)));
        // Saves the full 128-bit contents of registers 16 to 23 and 30, the 64-bit link register
        // 31 and the float registers F20 to F23. The body overwrites all of them, and the epilogue
        // puts them back.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(96u)), ctx->GetVec(19));
        // Sets the condition when F0 is less than or equal to F1, using the incoming float
        // arguments.
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u)), ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u)), ctx->GetVec(22));
        // Copies arguments 4, 5 and 6 into registers 19, 21 and 22 (adding register 0), so they
        // survive the calls below.
        ctx->SetU64(19, (ulong)((ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(144u)), ctx->GetVec(16));
        ctx->SetU64(21, (ulong)((ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(128u)), ctx->GetVec(17));
        ctx->SetU64(22, (ulong)((ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)))));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(112u)), ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u)), ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u)), ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u)), ctx->GetVec(30));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(184u)), ctx->GetFpuBits(23));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(176u)), ctx->GetFpuBits(22));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(168u)), ctx->GetFpuBits(21));
        bool cond_0 = (bool)!ctx->Cop1Condition;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(160u)), ctx->GetFpuBits(20));
        // Taken when F0 <= F1. F0 is overwritten with a constant first, so F23 becomes the smaller
        // of F1 and that constant, not the smaller of the two arguments.
        if (!cond_0) {
            ctx->SetS32(1, 1048576000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[23] = Castaway.Core.Ps2Float.Min(ctx->F[1], ctx->F[0]);
            if (true) {
                goto L_0;
            }
        }
        // When F0 > F1, the rate F23 is simply the incoming F0.
        ctx->SetFpuBits(23, ctx->GetFpuBits(0));
        L_0:;
        // Each call to sub_00346200 alternates between the register-5 argument (saved in 21) and
        // the register-6 argument (saved in 22). Its result in register 2 is used as a record
        // pointer.
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0)))));
        // Register 31 is loaded with the guest return address before every call, as a linking jump
        // would do.
        ctx->SetU64(31, 3194268ul);
        // The base in register 16 is copied to register 20 after the call, because later blocks
        // reuse 16 for the object pointer but still need this base for the factor load.
        ctx->SetS32(16, 4849664);
        sub_00346200(ctx, ram);
        ctx->SetU64(20, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        // Register 17 holds the object pointer read through register 19. Register 18 holds the
        // record returned for argument 5.
        ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(18, (ulong)((ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + (uint)(20u))));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(56u))));
        // The offset constant wraps in 32-bit addition, so the factor in F20 is read from below
        // the base address.
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(4294946644u))));
        // Difference is target (record +20) minus current (object +56). It is handed to
        // sub_0035D6E8 in F12.
        ctx->F[22] = Castaway.Core.Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->SetU64(31, 3194304ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D6E8(ctx, ram);
        // Builds the threshold constant's bit pattern in register 1 with a high load plus an OR of
        // the low half, then moves it into F1.
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, (ulong)((ulong)((ulong)(ctx->GetU64(1)) | (ulong)(55050ul))));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        // When the callee's result does not exceed the threshold, the target value is reloaded and
        // written as the new field, and the flag in register 30 is set to 1.
        if (!ctx->Cop1Condition) {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + (uint)(20u))));
        } else {
            // Step equals difference times factor times rate. For example, current 1.0, target
            // 3.0, F20 0.5 and F23 0.5 give a step of 2.0*0.5*0.5 = 0.5, so the field becomes 1.5.
            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[22], ctx->F[20]);
            ctx->F[21] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->SetU64(31, 3194352ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            // The step's result is kept in F20, then the difference's result is computed. If the
            // difference ranks below the step, the full difference is used, and in that example
            // the field would become 3.0.
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3194364ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(21, ctx->GetFpuBits(22));
            }
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(56u))));
            // A moving field clears its flag to zero (register 0 added to itself).
            ctx->SetU64(30, (ulong)((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[21]);
            if (true) {
                goto L_1;
            }
        }
        ctx->SetS32(30, 1);
        L_1:;
        // Both branches leave the new value in F0, so this single store serves them both.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(56u)), ctx->GetFpuBits(0));
        ctx->SetU64(31, 3194412ul);
        // Second field uses the record for argument 6. The object pointer is read again through
        // register 19 after the call, now into register 16.
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(22)) + (ulong)(ctx->GetU64(0)))));
        sub_00346200(ctx, ram);
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(17, (ulong)((ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(20u))));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(60u))));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(20)) + (uint)(4294946644u))));
        // Difference is record +20 minus object +60. Its snap flag is register 23.
        ctx->F[22] = Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 3194444ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, (ulong)((ulong)((ulong)(ctx->GetU64(1)) | (ulong)(55050ul))));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(20u))));
        } else {
            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[22], ctx->F[20]);
            ctx->F[21] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->SetU64(31, 3194492ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3194504ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(21, ctx->GetFpuBits(22));
            }
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(60u))));
            ctx->SetU64(23, (ulong)((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[21]);
            if (true) {
                goto L_2;
            }
        }
        ctx->SetS32(23, 1);
        L_2:;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(60u)), ctx->GetFpuBits(0));
        ctx->SetU64(31, 3194552ul);
        // Third field uses the record for argument 5 again. It compares record +12 against object
        // +32 and keeps its flag in register 18.
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0)))));
        sub_00346200(ctx, ram);
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(17, (ulong)((ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(12u))));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(32u))));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(20)) + (uint)(4294946644u))));
        ctx->F[22] = Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 3194584ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, (ulong)((ulong)((ulong)(ctx->GetU64(1)) | (ulong)(55050ul))));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(12u))));
        } else {
            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[22], ctx->F[20]);
            ctx->F[21] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->SetU64(31, 3194632ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3194644ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(21, ctx->GetFpuBits(22));
            }
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(32u))));
            ctx->SetU64(18, (ulong)((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[21]);
            if (true) {
                goto L_3;
            }
        }
        ctx->SetS32(18, 1);
        L_3:;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(32u)), ctx->GetFpuBits(0));
        ctx->SetU64(31, 3194692ul);
        // Fourth field uses the record for argument 6. It compares record +12 against object +36,
        // and its flag lands in register 2, replacing the call result.
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(22)) + (ulong)(ctx->GetU64(0)))));
        sub_00346200(ctx, ram);
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(17, (ulong)((ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(12u))));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(36u))));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(20)) + (uint)(4294946644u))));
        ctx->F[22] = Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 3194724ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, (ulong)((ulong)((ulong)(ctx->GetU64(1)) | (ulong)(55050ul))));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + (uint)(12u))));
        } else {
            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[22], ctx->F[20]);
            ctx->F[21] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->SetU64(31, 3194772ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3194784ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(21, ctx->GetFpuBits(22));
            }
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(36u))));
            ctx->SetU64(2, (ulong)((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[21]);
            if (true) {
                goto L_4;
            }
        }
        ctx->SetS32(2, 1);
        L_4:;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(36u)), ctx->GetFpuBits(0));
        // Falls straight to the restore unless field one snapped. Each further zero flag jumps
        // into the restore sequence early, so the decrement below runs only when all four flags
        // are 1.
        if (ctx->GetU64(30) != ctx->GetU64(0)) { // beq
            bool cond_1 = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(144u))));
            if (cond_1) { // beq
                goto L_5;
            }
            if (ctx->GetU64(18) == ctx->GetU64(0)) { // beq
                ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(128u))));
                goto L_6;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq
                ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(128u))));
                goto L_6;
            }
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(128u))));
            // Counts down the word at offset 4 of the object located through register 19, wrapping
            // as a 32-bit value.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + (uint)(4u))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(-1)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + (uint)(4u)), ctx->GetU32(2));
        }
        // Restore walks the saved slots in the same layout used at entry. Entering at a label
        // still reloads every register that the earlier path had not yet reloaded.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(144u))));
        L_5:;
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(128u))));
        L_6:;
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(112u))));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(96u))));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u))));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u))));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u))));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u))));
        // Link register 31 comes back from the bottom of the frame. Its restored value is what
        // OnReturn receives.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(23, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(184u))));
        ctx->SetFpuBits(22, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(176u))));
        ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(168u))));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(160u))));
        // Releases the 192-byte frame only after every slot is read, so register 29 returns to the
        // caller's value.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(192)));
        // Hands the restored return address to the dispatcher, which resumes the guest caller.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
