/*
 * Runs one routine of an emulated MIPS program. Every value lives in the ctx register file or in
 * ram, reached through the Ps2Memory helpers, and the object pointer passed in $4 stays in $17 for
 * the whole body. A global pointer slot is filled on first use, and a check on that global object
 * can end the routine at once. Otherwise the object's fields are updated in a fixed order: a
 * twelve-byte snapshot, threshold flags, a clamped integer pair, a target point built through
 * indirect calls, a grid-snapped cell, a small state machine at +0xC0, and final calls on the
 * object at +0x8C. The 208-byte stack frame holds the saved registers and scratch vectors that
 * later steps read back, so the order of the steps matters, and once the frame is built every path
 * leaves through L_Restore.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in $4 and works only through ctx and ram. It saves $16-$21 as
        /// 128-bit values and $31 as 64 bits in a 208-byte frame below the incoming $29, and
        /// reloads them before OnReturn. Callees are reached either directly or through
        /// RuntimeDispatcher.CallIndirect. All of them use the register conventions seen here:
        /// integer arguments in $4-$6, a float argument in $f12, and results in $2 or $f0.
        /// </summary>
        public static unsafe void sub_0015FCB0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns before the frame is built. No
            // register or stack slot has been touched yet, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0015FCB0, ctx, ram)) return;
            // taken records each branch decision at the point where its comparison runs. The
            // instruction that follows a jal or a branch comes before the matching C# call or if.
            // The decision therefore has to be captured before that instruction overwrites a
            // register the comparison read.
            bool taken;
            // target receives a function address read from a table. It is read before the
            // following addu changes $4, and is then handed to CallIndirect.
            uint target;
            // addiu $29, $29, -0xD0
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // sq $16, 0xC0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(192), ctx->GetVec(16));
            // lui $16, 0x49
            ctx->SetS32(16, 4784128);
            // sq $17, 0xB0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(176), ctx->GetVec(17));
            // lw $2, 0x1FDC($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(8156))));
            // daddu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
            // sq $18, 0xA0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(160), ctx->GetVec(18));
            // sq $19, 0x90($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(144), ctx->GetVec(19));
            // sq $20, 0x80($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(128), ctx->GetVec(20));
            // sq $21, 0x70($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(112), ctx->GetVec(21));
            // Decides whether the global slot just read into $2 is empty. The sd of $31 that
            // follows runs on both paths, so $31 is saved before either path makes a call that
            // replaces it.
            taken = ctx->GetU64(2) != ctx->GetU64(0);
            // sd $31, 0x60($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetU64(31));
            // Fills the global slot once. With the slot at zero, the first callee gets 80 in $4,
            // and its $2 result goes as $4 to the second callee. The second callee's $2 is then
            // written back to the slot. While the slot stays non-zero, later entries skip both
            // calls.
            if (!taken)
            {
                // jal 0x003C03B0
                ctx->SetU64(31, 1441000uL);
                // ori $4, $0, 0x50
                ctx->SetS32(4, 80);
                // Each jal sets $31 to the address that follows its delay slot. The delay-slot
                // instruction, here loading 80 into $4, runs before the C# call, so the callee
                // already sees the argument.
                sub_003C03B0(ctx, ram);
                // jal 0x0014FD60
                ctx->SetU64(31, 1441008uL);
                // daddu $4, $2, $0
                ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                // The delay slot copies the first callee's result into $4. It is the second
                // callee's $2, not the first one's, that reaches the slot in ram.
                sub_0014FD60(ctx, ram);
                // sw $2, 0x1FDC($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(8156), ctx->GetU32(2));
            }
            // lw $16, 0x1FDC($16)
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(8156))));
            // daddu $5, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
            // jal 0x00178038
            ctx->SetU64(31, 1441028uL);
            // daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
            // Called with the global object in $4 and zero in $5. $3 is zeroed right after the
            // decision is taken, so $3 stays zero whenever the result is zero.
            sub_00178038(ctx, ram);
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu $3, $0, $0
            ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
            // Runs only for a non-zero result. It follows the pointer at +0x1C of the global
            // object. If that record's first word is zero, $3 becomes its second word; if not, $3
            // stays zero.
            if (!taken)
            {
                // lw $4, 0x1C($16)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(28))));
                // lw $2, 0x0($4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // lw $3, 0x4($4)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4))));
                }
            }
            // A non-zero $3 ends the routine: the body is skipped and control reaches L_Restore.
            // $16 is reloaded from the frame in the delay slot on both paths. This reload is
            // needed because the epilogue reloads $17-$21 and $31 but not $16, and every later
            // path into L_Restore reloads $16 the same way first.
            taken = ctx->GetU64(3) != ctx->GetU64(0);
            // lq $16, 0xC0($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
            // In the body, $17 is the object throughout. $16 and $18-$21 are reused for different
            // purposes below, so what each of them holds is local to its section.
            if (!taken)
            {
                // lw $2, 0xEC($17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(236))));
                // The first hook runs only when the word at +0xEC is non-zero. The next two hooks
                // always run, each with the object in $4.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // jal 0x0017A238
                    ctx->SetU64(31, 1441080uL);
                    // daddu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    sub_0017A238(ctx, ram);
                }
                // jal 0x00160B50
                ctx->SetU64(31, 1441088uL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                sub_00160B50(ctx, ram);
                // jal 0x0017A548
                ctx->SetU64(31, 1441096uL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                // After this call, the twelve bytes at +0x08..+0x13 are copied to +0x14..+0x1F,
                // before later steps write new values into +0x08. An ldl at offset+7 paired with
                // an ldr at offset reads the eight bytes at offset whether or not the address is
                // 8-byte aligned, and sdl/sdr store them the same way; the third word moves with a
                // plain lw/sw. Next, the word at +0x5C is written to a global, and +0x44 and +0x48
                // are cleared before the threshold tests set them.
                sub_0017A548(ctx, ram);
                // ldl $2, 0xF($17)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(15));
                // ldr $2, 0x8($17)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(8));
                // lw $3, 0x10($17)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(16))));
                // sdl $2, 0x1B($17)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(27));
                // sdr $2, 0x14($17)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(20));
                // sw $3, 0x1C($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(28), ctx->GetU32(3));
                // lui $3, 0x5B
                ctx->SetS32(3, 5963776);
                // lw $2, 0x5C($17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(92))));
                // sw $2, -0x76A8($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(4294936920), ctx->GetU32(2));
                // sw $0, 0x48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(72), ctx->GetU32(0));
                // sw $0, 0x44($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(68), ctx->GetU32(0));
                // jal 0x0035D6E8
                ctx->SetU64(31, 1441148uL);
                // lwc1 $f12, 0x34($17)
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(52)));
                // The float at +0x34 is passed in $f12, loaded in the delay slot before the call.
                // The $f0 result is compared with the float at +0x4C of the global table held in
                // $16, and all four calls in this section are tested against that same threshold.
                sub_0035D6E8(ctx, ram);
                // lui $2, 0x51
                ctx->SetS32(2, 5308416);
                // addiu $16, $2, 0x3978
                ctx->SetS32(16, (ctx->GetS32(2) + 14712));
                // lwc1 $f1, 0x4C($16)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(76)));
                // c.lt.s $f0, $f1
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
                // +0x44 is set to 1 only when the results for +0x34 and +0x38 are both strictly
                // below the threshold. If the first result fails, the second call is skipped. For
                // example, results 0.2 and 0.7 against a threshold of 0.5 leave +0x44 at zero.
                taken = !ctx->Cop1Condition;
                // daddu $18, $2, $0
                ctx->SetU64(18, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                // The delay slot keeps the upper half of the table address in $18, so that $16 can
                // be rebuilt from it before the third call.
                if (!taken)
                {
                    // jal 0x0035D6E8
                    ctx->SetU64(31, 1441184uL);
                    // lwc1 $f12, 0x38($17)
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(56)));
                    // This second test, on +0x38, is reached only when the +0x34 result was below
                    // the threshold. $2 is set to 1 in the delay slot so that the store below can
                    // write it.
                    sub_0035D6E8(ctx, ram);
                    // lwc1 $f1, 0x4C($16)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(76)));
                    // c.lt.s $f0, $f1
                    ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
                    taken = !ctx->Cop1Condition;
                    // ori $2, $0, 0x1
                    ctx->SetS32(2, 1);
                    if (!taken)
                    {
                        // sw $2, 0x44($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(68), ctx->GetU32(2));
                    }
                }
                // lwc1 $f12, 0x3C($17)
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(60)));
                // jal 0x0035D6E8
                ctx->SetU64(31, 1441220uL);
                // addiu $16, $18, 0x3978
                ctx->SetS32(16, (ctx->GetS32(18) + 14712));
                // The same pattern is applied to the pair +0x3C and +0x40, setting +0x48. $16 is
                // recomputed from $18 in the delay slot, so the threshold read after the call
                // comes from the same table.
                sub_0035D6E8(ctx, ram);
                // lwc1 $f1, 0x4C($16)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(76)));
                // c.lt.s $f0, $f1
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
                // When the +0x3C result is not below the threshold, +0x40 is never tested and
                // +0x48 keeps the zero written earlier. Both branches end by loading +0x44 into $2
                // for the test that follows.
                if (!ctx->Cop1Condition)
                {
                    // lw $2, 0x44($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(68))));
                }
                else
                {
                    // jal 0x0035D6E8
                    ctx->SetU64(31, 1441248uL);
                    // lwc1 $f12, 0x40($17)
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(64)));
                    // Tests +0x40. The 1 placed in $2 is written to +0x48 only when this result is
                    // also below the threshold. $2 is then reloaded from +0x44, so the next branch
                    // tests +0x44 and not that 1.
                    sub_0035D6E8(ctx, ram);
                    // lwc1 $f1, 0x4C($16)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(76)));
                    // c.lt.s $f0, $f1
                    ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
                    taken = !ctx->Cop1Condition;
                    // ori $2, $0, 0x1
                    ctx->SetS32(2, 1);
                    if (!taken)
                    {
                        // sw $2, 0x48($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(72), ctx->GetU32(2));
                    }
                    // lw $2, 0x44($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(68))));
                }
                // +0x78 is cleared whenever +0x44 stayed zero; when +0x44 is set, +0x78 keeps its
                // value. +0x78 is read again at L_CheckPending, where a non-zero value triggers a
                // hook.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // sw $0, 0x78($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(120), ctx->GetU32(0));
                }
                // lw $2, 0x150($17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(336))));
                // +0xE8 is cleared when +0x150 is non-zero, and again when the hook called next
                // returns non-zero in $2. Either condition on its own is enough.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // sw $0, 0xE8($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(232), ctx->GetU32(0));
                }
                // jal 0x0017A370
                ctx->SetU64(31, 1441304uL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                // The same hook, again with the object in $4, is called a second time at the very
                // end of the routine.
                sub_0017A370(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // sw $0, 0xE8($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(232), ctx->GetU32(0));
                }
                // sw $0, 0x4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(4), ctx->GetU32(0));
                // daddiu $16, $17, 0x168
                ctx->SetS32(16, (ctx->GetS32(17) + 360));
                // sw $0, 0x0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                // daddiu $18, $17, 0x34
                ctx->SetS32(18, (ctx->GetS32(17) + 52));
                // daddiu $20, $17, 0x19C
                ctx->SetS32(20, (ctx->GetS32(17) + 412));
                // daddiu $21, $17, 0x1A4
                ctx->SetS32(21, (ctx->GetS32(17) + 420));
                // jal 0x002E8BD8
                ctx->SetU64(31, 1441344uL);
                // lw $19, 0xE8($17)
                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(232))));
                // Before this call the section sets up its working registers: $16 points to the
                // sub-record at +0x168, $18 to the pair at +0x34, $20 to +0x19C and $21 to +0x1A4.
                // $19 receives +0xE8, read in the delay slot, so it holds +0xE8 as it was before
                // the call. The words at sp+0 and sp+4, the x and y of the scratch point, are
                // zeroed first.
                sub_002E8BD8(ctx, ram);
                // A non-zero result skips the clamp and offset steps entirely. It only reloads
                // +0xE8 into $2 for the test that follows this block.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $2, 0xE8($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(232))));
                }
                else
                {
                    // ldl $6, 0x3B($17)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)(59));
                    // ldr $6, 0x34($17)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)(52));
                    // sdl $6, 0x19B($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)(411));
                    // sdr $6, 0x194($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)(404));
                    // daddu $4, $16, $0
                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                    // jal 0x0014F1F8
                    ctx->SetU64(31, 1441380uL);
                    // sw $19, 0x28($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(40), ctx->GetU32(19));
                    // Before this call, the eight bytes at +0x34 are copied to +0x194, which is
                    // offset 0x2C in the sub-record at $16. $19 is stored at +0x28 of the
                    // sub-record in the delay slot, and the callee receives the sub-record in $4.
                    sub_0014F1F8(ctx, ram);
                    // lw $3, 0x20($16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32))));
                    // lw $2, 0x10($16)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(16))));
                    // slt $2, $3, $2
                    ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                    // The clamp keeps two signed words of the sub-record in range. The value at
                    // +0x20 is held between its low bound at +0x10 and its high bound at +0x14;
                    // the value at +0x24 is held between +0x18 and +0x1C. This first test checks
                    // whether +0x20 is below its low bound, and the delay slot loads the high
                    // bound into $2 so both paths have it.
                    taken = ctx->GetU64(2) != ctx->GetU64(0);
                    // lw $2, 0x14($16)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(20))));
                    // When +0x20 is not below its low bound, a value above the high bound jumps
                    // straight to L_StoreClamp with that bound in $4. Otherwise +0x24 is checked,
                    // and if it is also inside its bounds the whole clamp is skipped through
                    // L_ClampDone, so values already in range are never rewritten.
                    if (!taken)
                    {
                        // slt $3, $2, $3
                        ctx->SetU64(3, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u));
                        taken = ctx->GetU64(3) != ctx->GetU64(0);
                        // daddu $4, $2, $0
                        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        if (taken)
                        {
                            // Here +0x20 is above its high bound, and $4 already holds that bound
                            // from the delay slot. For example, bounds 0..100 and a value of 130
                            // store 100.
                            goto L_StoreClamp;
                        }
                        // lw $3, 0x24($16)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(36))));
                        // lw $2, 0x18($16)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(24))));
                        // slt $2, $3, $2
                        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                        // When +0x24 is below its low bound, the full clamp is needed. $2 is
                        // reloaded with the high bound of +0x20 so the shared code below can test
                        // it.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // lw $2, 0x14($16)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(20))));
                        }
                        else
                        {
                            // lw $2, 0x1C($16)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(28))));
                            // slt $2, $2, $3
                            ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u));
                            // With +0x24 inside its bounds as well, there is nothing to clamp.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                goto L_ClampDone;
                            }
                            // lw $2, 0x14($16)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(20))));
                        }
                        // lw $3, 0x20($16)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32))));
                    }
                    // daddu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    // slt $2, $2, $3
                    ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u));
                    // Shared path: $4 and $2 hold the high bound of +0x20, and $3 holds the value
                    // at +0x20. If the value does not exceed the bound, the value is reloaded and
                    // only the low-bound check runs; otherwise the bound is stored first.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // lw $2, 0x20($16)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32))));
                        goto L_ClampMin;
                    }
                // Stores the high bound into +0x20 and reloads it, so the low-bound check sees the
                // value just stored.
                L_StoreClamp:
                    // sw $4, 0x20($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(32), ctx->GetU32(4));
                    // lw $2, 0x20($16)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32))));
                // The low bound is applied after the high bound, so crossed bounds end at the low
                // bound. For example, with bounds 50..40 and a value of 45, the value is first
                // stored as 40 and then raised to 50.
                L_ClampMin:
                    // lw $3, 0x10($16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(16))));
                    // slt $2, $2, $3
                    ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // sw $3, 0x20($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(32), ctx->GetU32(3));
                    }
                    // lw $2, 0x24($16)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(36))));
                    // lw $3, 0x1C($16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(28))));
                    // slt $2, $3, $2
                    ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                    // +0x24 is treated the same way: first its high bound at +0x1C, then its low
                    // bound at +0x18, each read fresh from memory. For example, bounds 0..50 and a
                    // value of -5 leave 0.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // sw $3, 0x24($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(36), ctx->GetU32(3));
                    }
                    // lw $2, 0x24($16)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(36))));
                    // lw $3, 0x18($16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(24))));
                    // slt $2, $2, $3
                    ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // sw $3, 0x24($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(36), ctx->GetU32(3));
                    }
                // All three paths meet here. The first call's $2 result becomes $4 for the next
                // call. That call also receives +0x20 in $5 and +0x24 in $6; the lw into $6 runs
                // in its delay slot.
                L_ClampDone:
                    // jal 0x002800F0
                    ctx->SetU64(31, 1441544uL);
                    sub_002800F0(ctx, ram);
                    // lw $5, 0x20($16)
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32))));
                    // daddu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    // jal 0x00280180
                    ctx->SetU64(31, 1441560uL);
                    // lw $6, 0x24($16)
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(36))));
                    // The clamped words are then converted to single floats with cvt.s.w and
                    // stored through $20 at +0x19C and +0x1A0. For example, 100 and 0 are stored
                    // as 100.0 and 0.0.
                    sub_00280180(ctx, ram);
                    // lwc1 $f0, 0x20($16)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(32)));
                    // cvt.s.w $f0, $f0
                    ctx->F[0] = (Ps2Float.CvtSW(((int)ctx->GetFpuBits(0))));
                    // swc1 $f0, 0x0($20)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
                    // lwc1 $f1, 0x24($16)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(36)));
                    // cvt.s.w $f1, $f1
                    ctx->F[1] = (Ps2Float.CvtSW(((int)ctx->GetFpuBits(1))));
                    // $19 holds +0xE8 as it was read before the earlier check. A non-zero value
                    // copies the eight bytes at +0x34 unchanged to +0x1A4.
                    taken = ctx->GetU64(19) == ctx->GetU64(0);
                    // swc1 $f1, 0x4($20)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + (uint)(4), ctx->GetFpuBits(1));
                    // A zero $19 falls through instead. Each float at +0x34 and +0x38 is
                    // multiplied by the float at +0x4 of the sub-record, and the products are
                    // staged at sp+0x10 and sp+0x14. The pair is then moved to +0x1A4 as one
                    // eight-byte unit. For example, a factor of 2.0 turns 3.0 and -1.5 into 6.0
                    // and -3.0.
                    if (!taken)
                    {
                        // ldl $4, 0x7($18)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + (uint)(7));
                        // ldr $4, 0x0($18)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18));
                        // sdl $4, 0x7($21)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(21) + (uint)(7));
                        // sdr $4, 0x0($21)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(21));
                        goto L_OffsetDone;
                    }
                    // lwc1 $f0, 0x4($16)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(4)));
                    // lwc1 $f1, 0x4($18)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                    // lwc1 $f2, 0x0($18)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    // mul.s $f1, $f1, $f0
                    ctx->F[1] = (Ps2Float.Mul(ctx->F[1], ctx->F[0]));
                    // mul.s $f2, $f2, $f0
                    ctx->F[2] = (Ps2Float.Mul(ctx->F[2], ctx->F[0]));
                    // swc1 $f1, 0x14($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(20), ctx->GetFpuBits(1));
                    // swc1 $f2, 0x10($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetFpuBits(2));
                    // ldl $2, 0x17($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(23));
                    // ldr $2, 0x10($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(16));
                    // sdl $2, 0x7($21)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + (uint)(7));
                    // sdr $2, 0x0($21)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                // Both offset paths reload +0xE8, so the test below sees the same current value as
                // the skip path.
                L_OffsetDone:
                    // lw $2, 0xE8($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(232))));
                }
                // A non-zero +0xE8 passes the fixed value 11 in $5 to the second call; zero passes
                // the word at +0x60 instead. In both cases the first call's $2 result is handed on
                // as $4.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // jal 0x002800F0
                    ctx->SetU64(31, 1441672uL);
                    sub_002800F0(ctx, ram);
                    // daddu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    // jal 0x00280510
                    ctx->SetU64(31, 1441684uL);
                    // ori $5, $0, 0xB
                    ctx->SetS32(5, 11);
                    sub_00280510(ctx, ram);
                }
                else
                {
                    // jal 0x002800F0
                    ctx->SetU64(31, 1441700uL);
                    sub_002800F0(ctx, ram);
                    // lw $5, 0x60($17)
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(96))));
                    // jal 0x00280510
                    ctx->SetU64(31, 1441712uL);
                    // daddu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    sub_00280510(ctx, ram);
                }
                // jal 0x00161A98
                ctx->SetU64(31, 1441720uL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                // Two more hooks run with the object in $4 before the float at +0x70 is tested.
                sub_00161A98(ctx, ram);
                // jal 0x0017A448
                ctx->SetU64(31, 1441728uL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                sub_0017A448(ctx, ram);
                // lwc1 $f1, 0x70($17)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(112)));
                // lui $1, 0x447A
                ctx->SetS32(1, 1148846080);
                // mtc1 $1, $f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // c.lt.s $f1, $f0
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[1], ctx->F[0]));
                // +0x70 grows by a float read from a global address, but only while it is strictly
                // below the constant that was built in $1 and moved to $f0. The addition uses the
                // $f1 value read before the comparison, and nothing caps the result. For example,
                // 3.5 plus an addend of 0.5 stores 4.0, so the stored value can pass the constant
                // by up to one addend.
                taken = !ctx->Cop1Condition;
                // lui $2, 0x4A
                ctx->SetS32(2, 4849664);
                if (!taken)
                {
                    // lwc1 $f0, -0x23C($2)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(4294966724)));
                    // add.s $f0, $f1, $f0
                    ctx->F[0] = (Ps2Float.Add(ctx->F[1], ctx->F[0]));
                    // swc1 $f0, 0x70($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(112), ctx->GetFpuBits(0));
                }
                // lw $2, 0x150($17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(336))));
                // $20 receives the upper half of a global base in the delay slot; it is used here
                // and again at L_CheckMode. The block that follows runs only while +0x150 is
                // non-zero.
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                // lui $20, 0x51
                ctx->SetS32(20, 5308416);
                if (!taken)
                {
                    // lui $2, 0x51
                    ctx->SetS32(2, 5308416);
                    // daddu $18, $2, $0
                    ctx->SetU64(18, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    // addiu $2, $2, 0x4BB0
                    ctx->SetS32(2, (ctx->GetS32(2) + 19376));
                    // lw $4, 0x54($2)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(84))));
                    // If the word at +0x54 of the first global record is zero, control jumps to
                    // L_LoadTarget with $2 already pointing at the record $20+0x4D30. This skips
                    // the countdown and the release at L_CheckActive.
                    taken = ctx->GetU64(4) == ctx->GetU64(0);
                    // addiu $2, $20, 0x4D30
                    ctx->SetS32(2, (ctx->GetS32(20) + 19760));
                    if (taken)
                    {
                        goto L_LoadTarget;
                    }
                    // jal 0x002BBD00
                    ctx->SetU64(31, 1441816uL);
                    // Called with the +0x54 word in $4. Its result is kept in $5 and tested for
                    // zero.
                    sub_002BBD00(ctx, ram);
                    // daddu $5, $2, $0
                    ctx->SetU64(5, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    taken = ctx->GetU64(5) == ctx->GetU64(0);
                    // addiu $16, $20, 0x4D30
                    ctx->SetS32(16, (ctx->GetS32(20) + 19760));
                    // A non-zero result that equals the +0x174 word of the $16 record goes to
                    // L_CheckActive without further calls. A different non-zero result calls the
                    // next function with the record in $4 and then reads +0x174 again.
                    if (!taken)
                    {
                        // lw $2, 0x174($16)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(372))));
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            // lw $2, 0x150($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(336))));
                            goto L_CheckActive;
                        }
                        // jal 0x0032AC78
                        ctx->SetU64(31, 1441848uL);
                        // daddu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        sub_0032AC78(ctx, ram);
                        // lw $2, 0x174($16)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(372))));
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        // When +0x174 is non-zero, a three-word argument is built at sp+0x20. It
                        // holds the integers at +0xC8 and +0xC4 of the record that +0x174 points
                        // to, each converted to float and multiplied by a constant built with lui,
                        // followed by zero at sp+0x28. The hook receives the object in $4 and
                        // sp+0x20 in $5. The store to sp+0x24 runs in the delay slot, so the
                        // buffer is complete before the call.
                        if (!taken)
                        {
                            // lwc1 $f0, 0xC8($2)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(200)));
                            // cvt.s.w $f0, $f0
                            ctx->F[0] = (Ps2Float.CvtSW(((int)ctx->GetFpuBits(0))));
                            // lui $1, 0x3D80
                            ctx->SetS32(1, 1031798784);
                            // mtc1 $1, $f2
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            // addiu $5, $29, 0x20
                            ctx->SetS32(5, ctx->GetS32(29) + 32);
                            // mul.s $f0, $f0, $f2
                            ctx->F[0] = (Ps2Float.Mul(ctx->F[0], ctx->F[2]));
                            // swc1 $f0, 0x20($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetFpuBits(0));
                            // lwc1 $f1, 0xC4($2)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(196)));
                            // cvt.s.w $f1, $f1
                            ctx->F[1] = (Ps2Float.CvtSW(((int)ctx->GetFpuBits(1))));
                            // sw $0, 0x28($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(40), ctx->GetU32(0));
                            // mul.s $f1, $f1, $f2
                            ctx->F[1] = (Ps2Float.Mul(ctx->F[1], ctx->F[2]));
                            // jal 0x0017A470
                            ctx->SetU64(31, 1441912uL);
                            // swc1 $f1, 0x24($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(36), ctx->GetFpuBits(1));
                            sub_0017A470(ctx, ram);
                        }
                    }
                    // lw $2, 0x150($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(336))));
                // +0x150 is reread from memory here rather than reused from the earlier test. The
                // delay slot rebuilds the record pointer in $3.
                L_CheckActive:
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $3, $20, 0x4D30
                    ctx->SetS32(3, (ctx->GetS32(20) + 19760));
                    if (!taken)
                    {
                        // lw $2, 0x174($3)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(372))));
                        // $4 starts at zero and decides the release below. It becomes 1 when
                        // +0x174 of the record is zero, or when the word at +0xB8 of the other
                        // global record is non-zero. Only when +0x174 is set and +0xB8 is zero
                        // does the countdown at +0x154 run instead.
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $4, $0, $0
                        ctx->SetU64(4, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        if (!taken)
                        {
                            // addiu $2, $18, 0x4BB0
                            ctx->SetS32(2, (ctx->GetS32(18) + 19376));
                            // lw $3, 0xB8($2)
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(184))));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                // lw $2, 0x154($17)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(340))));
                                goto L_CountDown;
                            }
                        }
                        // ori $4, $0, 0x1
                        ctx->SetS32(4, 1);
                        goto L_CheckRelease;
                    // The countdown acts only on a positive counter: it stores the counter minus
                    // one and asks for release when that reaches zero. A counter of 3 becomes 2
                    // with no release, while a counter of 1 becomes 0 and releases. A counter of
                    // zero or below is not written and leaves $4 at zero, so no release follows.
                    L_CountDown:
                        taken = ctx->GetS64(2) <= 0L;
                        // addiu $2, $2, -0x1
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        if (!taken)
                        {
                            // sw $2, 0x154($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(340), ctx->GetU32(2));
                            // sltiu $4, $2, 0x1
                            ctx->SetU64(4, ((ctx->GetU64(2) < 1uL) ? 1u : 0u));
                        }
                    L_CheckRelease:
                        taken = ctx->GetU64(4) == ctx->GetU64(0);
                        // addiu $2, $18, 0x4BB0
                        ctx->SetS32(2, (ctx->GetS32(18) + 19376));
                        // Release clears +0x154 and +0x150. It then calls a function with the word
                        // at +0x54 of the first global record in $4, the same word passed earlier;
                        // $2 points at that record from the delay slot.
                        if (!taken)
                        {
                            // sw $0, 0x154($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(340), ctx->GetU32(0));
                            // sw $0, 0x150($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(336), ctx->GetU32(0));
                            // jal 0x002BBCD8
                            ctx->SetU64(31, 1442000uL);
                            // lw $4, 0x54($2)
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(84))));
                            sub_002BBCD8(ctx, ram);
                        }
                    }
                }
                // addiu $2, $20, 0x4D30
                ctx->SetS32(2, (ctx->GetS32(20) + 19760));
            // Both the skipped path and the normal path arrive here with $2 pointing at the global
            // record. $18 becomes that record's +0x174 word. When it is zero, the rest of the body
            // is skipped, and $16 is reloaded from the frame in the delay slot for the exit.
            L_LoadTarget:
                // lw $18, 0x174($2)
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(372))));
                taken = ctx->GetU64(18) == ctx->GetU64(0);
                // lq $16, 0xC0($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
                if (!taken)
                {
                    // lw $16, 0x5F0($18)
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(1520))));
                    // $16 becomes the word at +0x5F0 of the target, and $19 becomes a copy of the
                    // stack pointer. $19 is used later as the base of the scratch point at
                    // sp+0..sp+0xB.
                    taken = ctx->GetU64(16) == ctx->GetU64(0);
                    // daddu $19, $29, $0
                    ctx->SetU64(19, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    // When the +0x5F0 object is non-zero, two indirect calls are made through it:
                    // the first with 2 in $5 and sp in $6, the second with 3 in $5 and sp+0x30 in
                    // $6. Each target is the word at +0xE4 of the table whose address is the
                    // object's first word. $4 is the object pointer plus the signed halfword at
                    // +0xE0 of that table.
                    if (!taken)
                    {
                        // lw $3, 0x0($16)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        // daddu $6, $29, $0
                        ctx->SetU64(6, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                        // ori $5, $0, 0x2
                        ctx->SetS32(5, 2);
                        // lh $4, 0xE0($3)
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(224)))));
                        // lw $2, 0xE4($3)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(228))));
                        // jalr $2
                        target = ctx->GetU32(2);
                        // $31 is set before the addu in the delay slot adjusts $4. target was read
                        // earlier, so that adjustment cannot change which function is called.
                        ctx->SetU64(31, 1442056uL);
                        // addu $4, $16, $4
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        // After both calls, the three words at sp+0..sp+8 and at sp+0x30..sp+0x38
                        // are read back as two points.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // lw $3, 0x0($16)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        // ori $5, $0, 0x3
                        ctx->SetS32(5, 3);
                        // addiu $6, $29, 0x30
                        ctx->SetS32(6, (ctx->GetS32(29) + 48));
                        // lh $4, 0xE0($3)
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(224)))));
                        // lw $2, 0xE4($3)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(228))));
                        // jalr $2
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 1442084uL);
                        // addu $4, $16, $4
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // lwc1 $f1, 0x38($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(56)));
                        // lwc1 $f0, 0x8($29)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(8)));
                        // c.lt.s $f0, $f1
                        ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
                        // Raises the z of the point at sp+8 to the z at sp+0x38 when that one is
                        // larger, so the point keeps the greater of the two values.
                        if (ctx->Cop1Condition)
                        {
                            // swc1 $f1, 0x8($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetFpuBits(1));
                        }
                        // lwc1 $f0, 0x0($29)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // lwc1 $f2, 0x4($29)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));
                        // mul.s $f0, $f0, $f0
                        ctx->F[0] = (Ps2Float.Mul(ctx->F[0], ctx->F[0]));
                        // lwc1 $f1, 0x8($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(8)));
                        // mul.s $f2, $f2, $f2
                        ctx->F[2] = (Ps2Float.Mul(ctx->F[2], ctx->F[2]));
                        // lui $1, 0x3F00
                        ctx->SetS32(1, 1056964608);
                        // mtc1 $1, $f3
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        // mul.s $f1, $f1, $f1
                        ctx->F[1] = (Ps2Float.Mul(ctx->F[1], ctx->F[1]));
                        // add.s $f0, $f0, $f2
                        ctx->F[0] = (Ps2Float.Add(ctx->F[0], ctx->F[2]));
                        // add.s $f0, $f0, $f1
                        ctx->F[0] = (Ps2Float.Add(ctx->F[0], ctx->F[1]));
                        // c.lt.s $f0, $f3
                        ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[3]));
                        // Squares and sums the three components at sp+0..sp+8; for example, (3, 4,
                        // 0) sums to 25. When the sum is not below the constant built in $f3, the
                        // point is used as it is, and control jumps to L_ConvertPos with y already
                        // in $f1. A smaller sum falls through and the point is rebuilt.
                        taken = !ctx->Cop1Condition;
                        // lwc1 $f1, 0x4($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));
                        if (taken)
                        {
                            goto L_ConvertPos;
                        }
                    }
                    // addiu $4, $29, 0x40
                    ctx->SetS32(4, (ctx->GetS32(29) + 64));
                    // jal 0x00253ED0
                    ctx->SetU64(31, 1442176uL);
                    // daddu $5, $18, $0
                    ctx->SetU64(5, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                    // Rebuild path. A function fills sp+0x40 using the target in $5, and another
                    // derives sp+0x30 from sp+0x40.
                    sub_00253ED0(ctx, ram);
                    // addiu $4, $29, 0x30
                    ctx->SetS32(4, (ctx->GetS32(29) + 48));
                    // jal 0x00248A48
                    ctx->SetU64(31, 1442188uL);
                    // addiu $5, $29, 0x40
                    ctx->SetS32(5, (ctx->GetS32(29) + 64));
                    // The twelve bytes at sp+0x30 are copied with ldl/ldr and lw into $6 and $7,
                    // then stored through $19. Since $19 equals sp here, they become the scratch
                    // point.
                    sub_00248A48(ctx, ram);
                    // ldl $6, 0x37($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(55));
                    // ldr $6, 0x30($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(48));
                    // lw $7, 0x38($29)
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(56))));
                    // sdl $6, 0x7($19)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + (uint)(7));
                    // sdr $6, 0x0($19)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19));
                    // sw $7, 0x8($19)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(8), ctx->GetU32(7));
                    // addiu $4, $29, 0x40
                    ctx->SetS32(4, (ctx->GetS32(29) + 64));
                    // jal 0x00248BE0
                    ctx->SetU64(31, 1442224uL);
                    // ori $5, $0, 0x2
                    ctx->SetS32(5, 2);
                    // sp+0x40 is then passed on with 2 in $5. A third indirect call through the
                    // +0x5F0 object, again with 2 in $5, gets sp+0x30. Only the z word at sp+0x38
                    // is taken from that call; it replaces the point's z, while x and y keep the
                    // values copied above.
                    sub_00248BE0(ctx, ram);
                    // lw $3, 0x0($16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    // ori $5, $0, 0x2
                    ctx->SetS32(5, 2);
                    // addiu $6, $29, 0x30
                    ctx->SetS32(6, (ctx->GetS32(29) + 48));
                    // lh $4, 0xE0($3)
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(224)))));
                    // lw $2, 0xE4($3)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(228))));
                    // jalr $2
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 1442252uL);
                    // addu $4, $16, $4
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // lwc1 $f0, 0x38($29)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(56)));
                    // swc1 $f0, 0x8($19)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(8), ctx->GetFpuBits(0));
                    // lwc1 $f1, 0x4($29)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));
                // Converts the point's y and x to integers with cvt.w.s and passes them in that
                // order, y in $5 and x in $6. The output buffer sp+0x20 goes in $4.
                L_ConvertPos:
                    // lwc1 $f0, 0x0($29)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // cvt.w.s $f2, $f1
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    // mfc1 $5, $f2
                    ctx->SetS32(5, (int)(ctx->GetFpuBits(2)));
                    // cvt.w.s $f1, $f0
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    // mfc1 $6, $f1
                    ctx->SetS32(6, (int)(ctx->GetFpuBits(1)));
                    // jal 0x00175800
                    ctx->SetU64(31, 1442292uL);
                    // addiu $4, $29, 0x20
                    ctx->SetS32(4, (ctx->GetS32(29) + 32));
                    // Each of the two result words at sp+0x20 and sp+0x24 has its low four bits
                    // cleared and bit 3 set, which moves it to the middle of its 16-unit cell. For
                    // example, 37 becomes 32 and then 40, 16 becomes 24, and -5 becomes -8. The
                    // masked words are written back, and +0x84 is loaded meanwhile to choose the
                    // next step.
                    sub_00175800(ctx, ram);
                    // lw $3, 0x20($29)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(32))));
                    // addiu $4, $0, -0x10
                    ctx->SetS32(4, -16);
                    // lw $2, 0x24($29)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(36))));
                    // addiu $6, $17, 0x8
                    ctx->SetS32(6, (ctx->GetS32(17) + 8));
                    // and $3, $3, $4
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    // lw $5, 0x84($17)
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(132))));
                    // and $2, $2, $4
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    // ori $3, $3, 0x8
                    ctx->SetU64(3, ctx->GetU64(3) | (ulong)(8));
                    // ori $2, $2, 0x8
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)(8));
                    // sw $3, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetU32(3));
                    // sw $2, 0x24($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(36), ctx->GetU32(2));
                    // Only a zero +0x84 tests the cell against a grid and may copy the point into
                    // the object. On both paths, $4 holds the upper half of a global base for the
                    // reference comparisons that follow.
                    taken = ctx->GetU64(5) != ctx->GetU64(0);
                    // lui $4, 0x51
                    ctx->SetS32(4, 5308416);
                    if (!taken)
                    {
                        // addiu $16, $29, 0x30
                        ctx->SetS32(16, (ctx->GetS32(29) + 48));
                        // lui $2, 0x51
                        ctx->SetS32(2, 5308416);
                        // daddu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        // lw $18, -0x5960($2)
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(4294944416))));
                        // addiu $5, $29, 0x20
                        ctx->SetS32(5, (ctx->GetS32(29) + 32));
                        // jal 0x00248AF0
                        ctx->SetU64(31, 1442372uL);
                        // daddu $6, $0, $0
                        ctx->SetU64(6, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        // $18 is a global descriptor read before the call. The callee gets sp+0x30
                        // in $4, the cell at sp+0x20 in $5 and 0 in $6. The first two bytes at
                        // sp+0x30 are then read as signed values and checked against the
                        // descriptor's words at +0x10 and +0x14.
                        sub_00248AF0(ctx, ram);
                        // lb $3, 0x30($29)
                        ctx->SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(48)))));
                        // Both bytes must lie strictly inside their ranges: greater than zero and
                        // less than their word minus one. With a word of 10, a byte passes only
                        // for 1 to 8, while 0, 9 or a negative byte fails. $16 is built inverted,
                        // with 1 meaning out of range, and is flipped at L_InvertInBounds.
                        taken = ctx->GetS64(3) <= 0L;
                        // daddu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        if (!taken)
                        {
                            // lw $2, 0x10($18)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(16))));
                            // addiu $2, $2, -0x1
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            // slt $2, $3, $2
                            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                            taken = ctx->GetU64(2) == ctx->GetU64(0);
                            // lb $3, 0x31($29)
                            ctx->SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(49)))));
                            if (!taken)
                            {
                                taken = ctx->GetS64(3) <= 0L;
                                // ori $16, $0, 0x1
                                ctx->SetS32(16, 1);
                                // A second byte of zero or less jumps with $16 already at 1, which
                                // the xor turns into 0, meaning out of range.
                                if (taken)
                                {
                                    goto L_InvertInBounds;
                                }
                                // lw $2, 0x14($18)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(20))));
                                // addiu $2, $2, -0x1
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                // slt $2, $3, $2
                                ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                                taken = ctx->GetU64(2) != ctx->GetU64(0);
                                // daddu $16, $0, $0
                                ctx->SetU64(16, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                                // A second byte inside its range jumps with $16 at 0, which the
                                // xor turns into 1, meaning in range.
                                if (taken)
                                {
                                    goto L_InvertInBounds;
                                }
                            }
                        }
                        // ori $16, $0, 0x1
                        ctx->SetS32(16, 1);
                    // A failure on the first byte falls through and sets $16 to 1 before the flip.
                    // The next call then receives sp+0x30, which was placed in $4 earlier, and 2
                    // in $5. Afterwards $6 is rebuilt as the address of the object's point at
                    // +0x08.
                    L_InvertInBounds:
                        // xori $16, $16, 0x1
                        ctx->SetU64(16, ctx->GetU64(16) ^ (ulong)(1));
                        // jal 0x00248BE0
                        ctx->SetU64(31, 1442448uL);
                        // ori $5, $0, 0x2
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        // addiu $6, $17, 0x8
                        ctx->SetS32(6, (ctx->GetS32(17) + 8));
                        // Only an in-range cell with a non-zero +0x8C continues. +0x84 is set to
                        // 1, so the grid test at the top is skipped while +0x84 stays set. The
                        // object's point at +0x08..+0x10 is then compared with the three floats of
                        // a global reference point.
                        taken = ctx->GetU64(16) == ctx->GetU64(0);
                        // lui $4, 0x51
                        ctx->SetS32(4, 5308416);
                        if (!taken)
                        {
                            // lw $2, 0x8C($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                            taken = ctx->GetU64(2) == ctx->GetU64(0);
                            // ori $2, $0, 0x1
                            ctx->SetS32(2, 1);
                            if (!taken)
                            {
                                // lwc1 $f1, 0x8($17)
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8)));
                                // sw $2, 0x84($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(132), ctx->GetU32(2));
                                // daddu $3, $0, $0
                                ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                                // lwc1 $f0, -0x53D8($4)
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4294945832)));
                                // c.eq.s $f1, $f0
                                ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[1], ctx->F[0]));
                                // $3 becomes 1 only when all three components compare equal: x
                                // first, then y at +0x0C, then z at +0x10. The first mismatch
                                // leaves $3 at zero.
                                taken = !ctx->Cop1Condition;
                                // addiu $2, $4, -0x53D8
                                ctx->SetS32(2, (ctx->GetS32(4) + -21464));
                                if (!taken)
                                {
                                    // lwc1 $f1, 0x4($6)
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(4)));
                                    // lwc1 $f0, 0x4($2)
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(4)));
                                    // c.eq.s $f1, $f0
                                    ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[1], ctx->F[0]));
                                    if (ctx->Cop1Condition)
                                    {
                                        // lwc1 $f1, 0x8($2)
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(8)));
                                        // lwc1 $f0, 0x8($6)
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(8)));
                                        // c.eq.s $f0, $f1
                                        ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[0], ctx->F[1]));
                                        if (ctx->Cop1Condition)
                                        {
                                            // ori $3, $0, 0x1
                                            ctx->SetS32(3, 1);
                                        }
                                    }
                                }
                                taken = ctx->GetU64(3) == ctx->GetU64(0);
                                // lwc1 $f1, -0x53D8($4)
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4294945832)));
                                // A mismatch jumps to L_CompareFallback with the reference x
                                // already in $f1. A match copies the scratch point at sp+0..sp+0xB
                                // into +0x08..+0x10 and then zeroes the z word at +0x10, so only
                                // the new x and y remain.
                                if (taken)
                                {
                                    goto L_CompareFallback;
                                }
                                // ldl $2, 0x7($29)
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(7));
                                // ldr $2, 0x0($29)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                // lw $3, 0x8($29)
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(8))));
                                // sdl $2, 0xF($17)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(15));
                                // sdr $2, 0x8($17)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(8));
                                // sw $3, 0x10($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(3));
                                // sw $0, 0x10($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(0));
                            }
                        }
                    }
                    // lwc1 $f1, -0x53D8($4)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4294945832)));
                // Every path from the grid step reaches this point. The object's point is compared
                // with the reference point again, now after any copy above. If they are equal, x
                // and y at +0x08 and +0x0C are replaced by the constant built in $f0, and z is set
                // to zero.
                L_CompareFallback:
                    // addiu $2, $4, -0x53D8
                    ctx->SetS32(2, (ctx->GetS32(4) + -21464));
                    // lwc1 $f0, 0x8($17)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8)));
                    // c.eq.s $f0, $f1
                    ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[0], ctx->F[1]));
                    taken = !ctx->Cop1Condition;
                    // daddu $3, $0, $0
                    ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                    if (!taken)
                    {
                        // lwc1 $f1, 0x4($6)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(4)));
                        // lwc1 $f0, 0x4($2)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(4)));
                        // c.eq.s $f1, $f0
                        ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[1], ctx->F[0]));
                        if (ctx->Cop1Condition)
                        {
                            // lwc1 $f1, 0x8($6)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(8)));
                            // lwc1 $f0, 0x8($2)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(8)));
                            // c.eq.s $f1, $f0
                            ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[1], ctx->F[0]));
                            if (ctx->Cop1Condition)
                            {
                                // ori $3, $0, 0x1
                                ctx->SetS32(3, 1);
                            }
                        }
                    }
                    // Both branches end with +0x8C in $2. When it is non-zero, its word at +0x1F0
                    // is cleared whether or not the point matched.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // lw $2, 0x8C($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                    }
                    else
                    {
                        // lui $1, 0x3F80
                        ctx->SetS32(1, 1065353216);
                        // mtc1 $1, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // sw $0, 0x10($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(0));
                        // swc1 $f0, 0x8($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(8), ctx->GetFpuBits(0));
                        // swc1 $f0, 0xC($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12), ctx->GetFpuBits(0));
                        // lw $2, 0x8C($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // sw $0, 0x1F0($2)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(496), ctx->GetU32(0));
                    }
                    // lw $2, 0x4($17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))));
                    // The state machine runs only when +0x04 is non-zero; otherwise control goes
                    // straight to L_CheckMode. Its first step computes a flag from the +0x1D0
                    // object of the global record.
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $2, $20, 0x4D30
                    ctx->SetS32(2, (ctx->GetS32(20) + 19760));
                    if (!taken)
                    {
                        // lw $2, 0x1D0($2)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(464))));
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $3, $0, $0
                        ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        if (!taken)
                        {
                            // lw $2, 0x2B0($2)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(688))));
                            taken = ctx->GetU64(2) == ctx->GetU64(0);
                            // daddu $4, $0, $0
                            ctx->SetU64(4, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                            // xori with 8 turns a value of 8 into zero, and sltu from $0 then
                            // gives 1 for any non-zero remainder. Since the branch above already
                            // excluded 0, the flag is 1 exactly when the +0x2B0 word is neither 0
                            // nor 8. For example, 0, 8 and 3 give 0, 0 and 1.
                            if (!taken)
                            {
                                // xori $2, $2, 0x8
                                ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(8));
                                // sltu $4, $0, $2
                                ctx->SetU64(4, ((ctx->GetU64(0) < ctx->GetU64(2)) ? 1u : 0u));
                            }
                            taken = ctx->GetU64(4) != ctx->GetU64(0);
                            // ori $3, $0, 0x1
                            ctx->SetS32(3, 1);
                            if (!taken)
                            {
                                // daddu $3, $0, $0
                                ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                            }
                        }
                        // When the flag is set, the state machine is skipped and control goes to
                        // L_CheckMode, which computes the same flag again.
                        taken = ctx->GetU64(3) != ctx->GetU64(0);
                        // addiu $2, $20, 0x4D30
                        ctx->SetS32(2, (ctx->GetS32(20) + 19760));
                        if (taken)
                        {
                            goto L_CheckMode;
                        }
                        // lw $2, 0x2C($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(44))));
                        // A non-zero +0x2C takes priority over the state. It is cleared, and the
                        // twelve bytes at +0x20..+0x2B are copied over the point at +0x08..+0x13.
                        // The state at +0xC0 is left unchanged.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // lw $3, 0xC0($17)
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(192))));
                        }
                        else
                        {
                            // sw $0, 0x2C($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(44), ctx->GetU32(0));
                            // ldl $2, 0x27($17)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(39));
                            // ldr $2, 0x20($17)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(32));
                            // lw $3, 0x28($17)
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(40))));
                            // sdl $2, 0xF($17)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(15));
                            // sdr $2, 0x8($17)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(8));
                            // sw $3, 0x10($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(3));
                            // lw $2, 0x78($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                            goto L_CheckPending;
                        }
                        // ori $4, $0, 0x1
                        ctx->SetS32(4, 1);
                        // The state at +0xC0 selects the case. State 0 becomes 1, and state 1 runs
                        // the update below. State 2 returns to 1 unless +0x44 is set. Any other
                        // value, negative or above 2, only goes on to the pending check. $4 holds
                        // the 1 used by the stores into +0xC0.
                        taken = ctx->GetU64(3) == ctx->GetU64(4);
                        // slti $2, $3, 0x2
                        ctx->SetU64(2, ((ctx->GetS64(3) < 2L) ? 1u : 0u));
                        if (!taken)
                        {
                            taken = ctx->GetU64(2) == ctx->GetU64(0);
                            // ori $2, $0, 0x2
                            ctx->SetS32(2, 2);
                            if (!taken)
                            {
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    // sw $4, 0xC0($17)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(192), ctx->GetU32(4));
                                    // L_ReloadState only loads +0x78 into $2; the paths that jump
                                    // straight to L_CheckPending have already loaded it.
                                    goto L_ReloadState;
                                }
                                // lw $2, 0x78($17)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                                goto L_CheckPending;
                            }
                            // State 2 goes to L_CheckHome with +0x44 in $2.
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                // lw $2, 0x44($17)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(68))));
                                goto L_CheckHome;
                            }
                            // lw $2, 0x78($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                            goto L_CheckPending;
                        }
                        // lwc1 $f3, 0x8($17)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8)));
                        // ori $5, $0, 0x3
                        ctx->SetS32(5, 3);
                        // lwc1 $f2, 0xC($17)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12)));
                        // lwc1 $f0, 0x0($29)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // lwc1 $f1, 0x4($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));
                        // sub.s $f0, $f0, $f3
                        ctx->F[0] = (Ps2Float.Sub(ctx->F[0], ctx->F[3]));
                        // lw $4, 0x8C($17)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                        // sub.s $f1, $f1, $f2
                        ctx->F[1] = (Ps2Float.Sub(ctx->F[1], ctx->F[2]));
                        // swc1 $f3, 0x50($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetFpuBits(3));
                        // swc1 $f2, 0x54($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(84), ctx->GetFpuBits(2));
                        // swc1 $f0, 0x30($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetFpuBits(0));
                        // jal 0x0034E4E0
                        ctx->SetU64(31, 1442920uL);
                        // swc1 $f1, 0x34($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(52), ctx->GetFpuBits(1));
                        // State 1 subtracts the object's +0x08 and +0x0C from the scratch point at
                        // sp+0 and sp+4, and stores the differences at sp+0x30 and sp+0x34. For
                        // example, a point (10, 4) against (7, 6) stores (3, -2). The unchanged
                        // +0x08 and +0x0C are kept at sp+0x50 and sp+0x54. The call gets +0x8C in
                        // $4 and 3 in $5.
                        sub_0034E4E0(ctx, ram);
                        // lw $2, 0x8C($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                        // ldl $6, 0x7($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(7));
                        // ldr $6, 0x0($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                        // lw $7, 0x8($29)
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(8))));
                        // sdl $6, 0x12F($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + (uint)(303));
                        // sdr $6, 0x128($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + (uint)(296));
                        // sw $7, 0x130($2)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(304), ctx->GetU32(7));
                        // lw $3, 0x30($17)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(48))));
                        // Afterwards the twelve bytes of the scratch point are copied to
                        // +0x128..+0x133 of the +0x8C object. Moving to state 2 needs three
                        // things: a non-zero +0x30, a non-zero word at +0x4C04 of the base in $2,
                        // and a non-zero result from the call on that word. A zero +0x4C04 word
                        // goes straight to the pending check; the other failures pass through
                        // L_ReloadState.
                        taken = ctx->GetU64(3) == ctx->GetU64(0);
                        // lui $2, 0x51
                        ctx->SetS32(2, 5308416);
                        if (taken)
                        {
                            goto L_ReloadState;
                        }
                        // lw $4, 0x4C04($2)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(19460))));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            // lw $2, 0x78($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                            goto L_CheckPending;
                        }
                        // jal 0x002BBE00
                        ctx->SetU64(31, 1442980uL);
                        sub_002BBE00(ctx, ram);
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // ori $2, $0, 0x2
                        ctx->SetS32(2, 2);
                        // On success, 2 is written to +0xC0 in the delay slot, a function runs
                        // with the object in $4, and +0x30 is then cleared.
                        if (taken)
                        {
                            goto L_ReloadState;
                        }
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        // jal 0x00160978
                        ctx->SetU64(31, 1443000uL);
                        // sw $2, 0xC0($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(192), ctx->GetU32(2));
                        sub_00160978(ctx, ram);
                        // sw $0, 0x30($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(48), ctx->GetU32(0));
                        goto L_ReloadState;
                    // In state 2, a zero +0x44 stores 1 into +0xC0. A non-zero +0x44 leaves the
                    // state at 2.
                    L_CheckHome:
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // lw $2, 0x78($17)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                            goto L_CheckPending;
                        }
                        // sw $4, 0xC0($17)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(192), ctx->GetU32(4));
                    L_ReloadState:
                        // lw $2, 0x78($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(120))));
                    // Every case of the state machine ends here with +0x78 in $2. A non-zero +0x78
                    // clears +0x74 and calls a hook with the object in $4 and the scratch point at
                    // sp in $5.
                    L_CheckPending:
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        if (!taken)
                        {
                            // sw $0, 0x74($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(116), ctx->GetU32(0));
                            // jal 0x0017A470
                            ctx->SetU64(31, 1443044uL);
                            // daddu $5, $29, $0
                            ctx->SetU64(5, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                            sub_0017A470(ctx, ram);
                        }
                    }
                    // addiu $2, $20, 0x4D30
                    ctx->SetS32(2, (ctx->GetS32(20) + 19760));
                // Computes the same flag as before the state machine, from the global record in
                // $2, and puts it in $4. It is 1 when +0x1D0 is non-zero and its +0x2B0 word is
                // neither 0 nor 8.
                L_CheckMode:
                    // lw $2, 0x1D0($2)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(464))));
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddu $4, $0, $0
                    ctx->SetU64(4, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                    if (!taken)
                    {
                        // lw $2, 0x2B0($2)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(688))));
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $3, $0, $0
                        ctx->SetU64(3, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        if (!taken)
                        {
                            // xori $2, $2, 0x8
                            ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(8));
                            // sltu $3, $0, $2
                            ctx->SetU64(3, ((ctx->GetU64(0) < ctx->GetU64(2)) ? 1u : 0u));
                        }
                        taken = ctx->GetU64(3) != ctx->GetU64(0);
                        // ori $4, $0, 0x1
                        ctx->SetS32(4, 1);
                        if (!taken)
                        {
                            // daddu $4, $0, $0
                            ctx->SetU64(4, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        }
                    }
                    // With the flag clear, $4 becomes +0x8C, and the finishing calls run if it is
                    // non-zero. With the flag set, a zero +0x8C exits at once. Otherwise a hook
                    // gets the object, +0x8C and the scratch point in $4, $5 and $6, and +0x8C is
                    // reloaded afterwards.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // lw $4, 0x8C($17)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                    }
                    else
                    {
                        // lw $5, 0x8C($17)
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                        taken = ctx->GetU64(5) == ctx->GetU64(0);
                        // lq $16, 0xC0($29)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
                        if (taken)
                        {
                            goto L_Restore;
                        }
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        // jal 0x0017A368
                        ctx->SetU64(31, 1443124uL);
                        // daddu $6, $29, $0
                        ctx->SetU64(6, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                        sub_0017A368(ctx, ram);
                        // lw $4, 0x8C($17)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                    }
                    // This exit, like the others, reloads $16 in a delay slot, because the
                    // epilogue at L_Restore does not.
                    taken = ctx->GetU64(4) == ctx->GetU64(0);
                    // lq $16, 0xC0($29)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
                    if (!taken)
                    {
                        // jal 0x0033AA80
                        ctx->SetU64(31, 1443144uL);
                        // lw $5, 0x0($17)
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        // With a non-zero +0x8C object, three calls follow. The first gets that
                        // object in $4 and the word at +0x00 of $17 in $5. The second gets the
                        // word at +0x164 of the +0x8C object in $4 and the address +0x50 of $17 in
                        // $5. The third gets the address +0x154 of the +0x8C object in $4 and 4 in
                        // $5.
                        sub_0033AA80(ctx, ram);
                        // lw $2, 0x8C($17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                        // addiu $5, $17, 0x50
                        ctx->SetS32(5, (ctx->GetS32(17) + 80));
                        // jal 0x0034EA00
                        ctx->SetU64(31, 1443160uL);
                        // lw $4, 0x164($2)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(356))));
                        sub_0034EA00(ctx, ram);
                        // lw $4, 0x8C($17)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(140))));
                        // ori $5, $0, 0x4
                        ctx->SetS32(5, 4);
                        // jal 0x001249A0
                        ctx->SetU64(31, 1443176uL);
                        // addiu $4, $4, 0x154
                        ctx->SetS32(4, (ctx->GetS32(4) + 340));
                        sub_001249A0(ctx, ram);
                        // The third call's result picks one of two call sites. Both call the same
                        // hook with the object in $4, both reload $16, and both reach L_Restore;
                        // only the return address placed in $31 differs.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // jal 0x0017A370
                            ctx->SetU64(31, 1443192uL);
                            // daddu $4, $17, $0
                            ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                            sub_0017A370(ctx, ram);
                            // lq $16, 0xC0($29)
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
                            goto L_Restore;
                        }
                        // jal 0x0017A370
                        ctx->SetU64(31, 1443208uL);
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        sub_0017A370(ctx, ram);
                        // lq $16, 0xC0($29)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
                    }
                }
            }
        // Epilogue: reloads $17-$21 and $31 from the frame, releases the 208 bytes, and hands the
        // restored $31 to RuntimeDispatcher.OnReturn before returning.
        L_Restore:
            // lq $17, 0xB0($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(176)));
            // lq $18, 0xA0($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(160)));
            // lq $19, 0x90($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(144)));
            // lq $20, 0x80($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(128)));
            // lq $21, 0x70($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(112)));
            // ld $31, 0x60($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(96)));
            // addiu $29, $29, 0xD0
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
