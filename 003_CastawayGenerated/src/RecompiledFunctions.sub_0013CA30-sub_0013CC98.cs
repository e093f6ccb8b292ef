/*
 * Two routines that run on an emulated MIPS register file (ctx) and a flat RAM image (ram), taking
 * arguments in registers 4 to 7, returning a value in register 2 and saving callee registers on a
 * stack addressed by register 29. sub_0013CA30 works on an object whose address arrives in
 * register 4. It calls entries of a function table reached through the object's word at +16, may
 * build a new attached object and store it at +8, and sets bits 0x10 and 0x2 in the word at +4.
 * sub_0013CC98 undoes that state: it releases the object held at +8, zeroes +8 and clears bits
 * 0x2, 0x4, 0x8 and 0x10 of the word at +4. Neither routine returns a value to its caller in C#
 * terms; results travel through register 2 and memory.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object pointer (kept in 17) and register 5 holds an argument compared
    /// against the attached object (kept in 16). Registers 6 and 7 are kept in 20 and 19 and only
    /// tested for zero to enable optional steps. Register 2 ends as 0 when the routine bails out
    /// early and as 1 on every other path.
    /// </summary>
    public static unsafe void sub_0013CA30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry address as handled, the whole body, including the
        // stack frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0013CA30u, ctx, ram)) return;
        // Reserves a 96-byte frame: five 128-bit saves of registers 16 to 20 at offsets 16 to 80
        // and the 64-bit return address at offset 0.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-96)));
        // Full 128-bit register contents are saved so that the restores at L_0013CF40 return
        // registers 16 to 20 to the caller unchanged.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(17));
        // Adding register 0, the MIPS zero register, is a plain register copy. Here argument 5 is
        // parked in register 16 because the calls below may overwrite the argument registers.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(7) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(18));
        ctx->SetU64(20, (ulong)(ctx->GetU64(6) + (ulong)(ctx->GetU64(0))));
        // A zero second argument takes a shortcut path that never builds an object and never
        // touches the flag word.
        var v1 = (bool)(ctx->GetU64(16) != (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!v1)
        {
            // Shortcut path: with no object at +8 the routine returns 0; otherwise it makes one
            // table call and returns 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8))));
            var v2 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            // Register 2 is cleared before the branch so that the return value is 0 when the +8
            // word is zero.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            if (v2) goto L_0013CF40;
            // Table call pattern used throughout: the word at +16 points to a table, the signed
            // halfword at entry+0 is added to the object pointer to form argument 4, and the word
            // at entry+4 is the call target. Register 31 is loaded with the link value that
            // OnReturn later receives.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(80)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(84))));
            var target1 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, (ulong)((ulong)(1297024L)));
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            // The condition is a constant, so this path always ends here with register 2 set to 1.
            var v3 = (int)(1);
            ctx->SetS32(2, (int)(1));
            if (v3 != 0) goto L_0013CF40;
        }
        // Derives the object currently reached through +8 and then +380 and then +8, or 0 if any
        // link in that chain is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8))));
        var v4 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
        if (v4)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(380))));
            var v5 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            if (!v5)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(8))));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            }
        }
        // If that object already equals the second argument, nothing is rebuilt and the routine
        // returns 0.
        var v6 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(16)));
        if (!v6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
        }
        else
        {
            // The constant condition makes this branch always exit, with register 2 cleared to 0.
            var v7 = (int)(1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            if (v7 != 0) goto L_0013CF40;
        }
        // Calls table entry +80/+84 on the object before its flag word is changed.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(80)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(84))));
        var target2 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, (ulong)((ulong)(1297092L)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        // Sets bit 0x10 in the word at +4. For example, 0x01 becomes 0x11; sub_0013CC98 clears
        // this bit again.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)(16)));
        ctx->SetU64(31, (ulong)((ulong)(1297108L)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4)), ctx->GetU32(2));
        // Each result in register 2 is fed into the next call as argument 4. The second call also
        // receives 896 and 16 in registers 5 and 6 and zero in registers 7 and 8.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(5, (int)(896));
        ctx->SetS32(6, (int)(16));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)((ulong)(1297132L)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, (ulong)((ulong)(1297140L)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))));
        sub_0017E4B8(ctx, ram);
        // The result of sub_0017E4B8 is stored at +8 even when it is zero. The zero test decides
        // whether the setup block below runs.
        var v8 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8)), ctx->GetU32(2));
        if (!v8)
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)((ulong)(1297172L)));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            // Passes the second argument, held in register 16, to sub_001940B0 together with the
            // new object and three zero arguments.
            sub_001940B0(ctx, ram);
            // The new object's own first word is its table, and entry +80/+84 is called with the
            // new object (not register 17) as the base for the adjustment.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(80)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(84))));
            var target3 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, (ulong)((ulong)(1297196L)));
            ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            // sub_00452618 runs only when both the word at +380 of the new object and that
            // pointee's word at +4 are non-zero. Every branch then sets argument 4 to the address
            // of the flag word at +4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(380))));
            var v9 = (bool)(ctx->GetU64(4) == (ulong)(ctx->GetU64(0)));
            if (v9)
            {
                ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)(4)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(4))));
                var v10 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (v10)
                {
                    ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)(4)));
                }
                else
                {
                    ctx->SetU64(31, (ulong)((ulong)(1297232L)));
                    sub_00452618(ctx, ram);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)(4)));
                }
            }
            ctx->SetU64(31, (ulong)((ulong)(1297244L)));
            // sub_001249A0 is called with the flag-word address and 8. A zero result skips all the
            // optional table calls below.
            ctx->SetS32(5, (int)(8));
            sub_001249A0(ctx, ram);
            var v11 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            if (v11)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
            }
            else
            {
                // Table entry +152/+156 acts as a gate: a zero result skips the +168 and +160
                // calls and sub_00444940.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(152)))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(156))));
                var target4 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (ulong)((ulong)(1297272L)));
                ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                var v12 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (v12)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
                }
                else
                {
                    // Register 18 takes the word at +380 of the object at +8. It is saved across
                    // calls because it becomes the first argument of sub_00444940.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(8))));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(380))));
                    var v13 = (bool)(ctx->GetU64(18) == (ulong)(ctx->GetU64(0)));
                    if (v13)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(168)))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(172))));
                        var target5 = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, (ulong)((ulong)(1297316L)));
                        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                        // The result of entry +168 is held in register 16, overwriting the saved
                        // second argument, which is not read again. Entry +160 supplies the third
                        // argument.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(160)))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(164))));
                        var target6 = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, (ulong)((ulong)(1297340L)));
                        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                        // sub_00444940 receives the +380 value, the +168 result and the +160
                        // result, in that order.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)(ctx->GetU64(0))));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
                        ctx->SetU64(31, (ulong)((ulong)(1297356L)));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))));
                        sub_00444940(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
                    }
                }
            }
            // Every path through the setup block reloads the flag word into register 2, so bit 0x2
            // is ORed into its current value.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4)), ctx->GetU32(2));
        }
        // A non-zero register-7 argument enables entry +144/+148 and a conditional call of entry
        // +200/+204.
        var v14 = (bool)(ctx->GetU64(19) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
        if (!v14)
        {
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(144)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(148))));
            var target7 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, (ulong)((ulong)(1297392L)));
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target7, ctx, ram);
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)(4)));
            ctx->SetU64(31, (ulong)((ulong)(1297404L)));
            ctx->SetS32(5, (int)(8));
            sub_001249A0(ctx, ram);
            var v15 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            // Register 5 is cleared before the branch, so entry +200/+204 receives zero as its
            // second argument.
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
            if (!v15)
            {
                // Only reached when sub_001249A0 with the flag-word address and 8 returns
                // non-zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(200)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(204))));
                var target8 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, (ulong)((ulong)(1297432L)));
                ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target8, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(16))));
        }
        // Entry +112/+116 is called on every path that gets past the early exits.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(112)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(116))));
        var target9 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, (ulong)((ulong)(1297452L)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target9, ctx, ram);
        // Register 2 is preset to 1 so that a zero register-6 argument returns 1 straight away.
        var v16 = (bool)(ctx->GetU64(20) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)(1));
        if (!v16)
        {
            // From here register 17 is replaced by the object's first word, and the word at +12
            // supplies the object whose table entry +160/+164 is called.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(12))));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + (uint)(32))));
            // Register 16 is set to the word at +508 of that first-word object, plus 248, giving a
            // two-word entry. Its halfword adjusts register 17, and its second word is the next
            // call target.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(508))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(160)))));
            ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(248)))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(164))));
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)(248)));
            // The adjusted register 17 becomes argument 4 of the second indirect call below.
            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(5)));
            var target10 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, (ulong)((ulong)(1297504L)));
            ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target10, ctx, ram);
            // The target is read at register 16 + 4, which is the word at the original +508
            // pointee + 252.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
            var target11 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, (ulong)((ulong)(1297520L)));
            // Only the low byte of the previous call's result is passed on. For example, 0x1234
            // becomes 0x34.
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) & (ulong)(255)));
            RuntimeDispatcher.CallIndirect(target11, ctx, ram);
            ctx->SetS32(2, (int)(1));
        }
    // Shared exit: every path restores registers 16 to 20 and 31 from the frame, releases the 96
    // bytes and returns through the dispatcher.
    L_0013CF40:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        // Register 31 is restored last from offset 0, so the value set before each inner call does
        // not leak to the caller.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(96)));
        // OnReturn receives the restored return address, not the link values written before the
        // inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Register 4 holds the same kind of object as in sub_0013CA30, and the routine works only on
    /// its words at +4 and +8. It returns nothing meaningful in register 2 except the final flag
    /// value.
    /// </summary>
    public static unsafe void sub_0013CC98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013CC98u, ctx, ram)) return;
        // 48-byte frame: registers 16 and 17 are saved at 32 and 16, and the return address at 0.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-48)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // If the word at +8 is zero, the only effect is clearing bits in the flag word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
        var v1 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
        // Loads the flag word directly, because there is no attached object to release.
        if (v1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
        }
        else
        {
            // Register 17 is set to the flag-word address before the branch, because both
            // sub_001249A0 calls take it as argument 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(380))));
            var v2 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)(4)));
            if (!v2)
            {
                // Tests with 8 and then with 2. sub_004545D0 runs only when the first test is
                // non-zero and the second is zero, and it receives the +380 word and a zero second
                // argument.
                ctx->SetS32(5, (int)(8));
                ctx->SetU64(31, (ulong)((ulong)(1297616L)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
                sub_001249A0(ctx, ram);
                var v3 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (v3)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
                    goto L_0013CD84;
                }
                // Argument 4 is reloaded because the previous call may have changed register 4.
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, (ulong)((ulong)(1297636L)));
                ctx->SetS32(5, (int)(2));
                sub_001249A0(ctx, ram);
                var v4 = (bool)(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (!v4)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
                    goto L_0013CD84;
                }
                // Reached only after both flag tests, and its argument is the +380 pointer re-read
                // from the object at +8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, (ulong)((ulong)(1297660L)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(380))));
                sub_004545D0(ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
        // Register 5 is set to 3 on every path, so the +48/+52 table call of the attached object
        // receives 3 as its second argument.
        L_0013CD84:
            var v5 = (bool)(ctx->GetU64(6) == (ulong)(ctx->GetU64(0)));
            // If the word at +8 is zero, the table call is skipped, but +8 is still cleared below.
            ctx->SetS32(5, (int)(3));
            if (!v5)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(48)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(52))));
                var target1 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, (ulong)((ulong)(1297692L)));
                ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            }
            // Stores register 0, which is zero, detaching the object from +8 whether or not its
            // table call ran.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8)), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
        }
        // The four masks are ~0x2, ~0x4, ~0x8 and ~0x10, so bits 0x2 to 0x10 are cleared together.
        // For example, 0x1F becomes 0x01 and 0x13 becomes 0x01.
        ctx->SetS32(3, (int)(-3));
        ctx->SetS32(5, (int)(-5));
        ctx->SetS32(6, (int)(-9));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(ctx->GetU64(3))));
        ctx->SetS32(4, (int)(-17));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(ctx->GetU64(5))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(ctx->GetU64(6))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(ctx->GetU64(4))));
        // The register restores are interleaved with the masking steps, but register 2 only
        // depends on the flag word, so the stored value is unaffected.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4)), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // Releases the 48-byte frame before returning through the dispatcher with the restored
        // address.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
