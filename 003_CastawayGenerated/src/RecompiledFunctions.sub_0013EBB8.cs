/*
 * Takes two arguments in registers 4 and 5 and runs three passes. Each pass calls a slot found
 * through the first argument, then calls a slot on the object stored at the first argument,
 * passing the first call's result. If that second call returns nonzero, the pass may hand a field
 * at offset 380 to a helper. Passes one and two also turn the first result minus one into a small
 * constant through a 43-entry table and, unless it is 9, pass the second argument minus that
 * constant. Registers 16–19 and the return register are saved in an 80-byte frame and restored at
 * the end.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel only through the register file in ctx and the memory block ram.
    /// The method has no C# parameters or return value beyond these.
    /// </summary>
    public static void sub_0013EBB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, nothing below runs, including the frame
        // setup.
        if (RuntimeDispatcher.CheckEntry(0x0013EBB8u, ctx, ram)) return;
        // Reserves 80 bytes below register 29. The four 16-byte saves at offsets 16–64 and the
        // 8-byte return-register save at offset 0 fill this frame, and the release at the end adds
        // 80 back.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 keeps the first argument and register 19 the second across every call below.
        // Adding register 0, which the code treats as zero, is a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The return register is saved before any call overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // Slot call: word 16 of the first argument points to a table whose signed halfword at 32
        // is added to the argument and whose word at 36 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint _t9 = ctx->GetU32(2);
        // Register 31 is set to the address following the call so the callee's return reports the
        // right point to the dispatcher.
        ctx->SetU64(31, 0x0013EBECu);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t9, ctx, ram);
        // Register 16 gets the object stored at the first argument and register 17 the result of
        // the first call. Both are kept across the calls that follow.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Same slot pattern on the object in register 16: table at word 508, adjustment halfword
        // at 120, target at 124, with register 17 as the second argument. The table is reread
        // before each call because registers 2–4 are not kept across calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
        uint _t22 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013EC0Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t22, ctx, ram);
        // Register 5 is reloaded before the branch, so the repeated call inside gets the same
        // second argument.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // A zero result skips straight to the second pass.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            uint _t29 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EC28u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t29, ctx, ram);
            // The helper is reached only if the word at offset 380 of the returned object is
            // nonzero and the second argument is not 9. Register 2 is set to 9 only to serve as
            // that comparison value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            ctx->SetS32(2, 9);
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(19) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                    uint _t40 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013EC50u);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t40, ctx, ram);
                    // The index is the first result minus one. Any value of 43 or more as an
                    // unsigned number, including the one produced by a first result of 0, takes
                    // the else branch and yields 9.
                    ctx->SetS32(3, ctx->GetS32(17) + (-1));
                    // Field 380 of this call's result becomes the helper's first argument.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                    ctx->SetU64(2, (ctx->GetU64(3) < 43UL ? 1UL : 0UL));
                    bool inTable = ctx->GetU64(2) != ctx->GetU64(0);
                    // 4915200 plus -21328 forms the table base. Each entry is 4 bytes, so a first
                    // result of 3 reads index 2 at base plus 8.
                    ctx->SetS32(2, 4915200);
                    if (inTable)
                    {
                        ctx->SetS32(3, ((int)ctx->GetU32(3)) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + (-21328));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint _t50 = ctx->GetU32(4);
                        // Entries hold code addresses, and each recognised address selects a
                        // constant (0, 4, 7, 8 or 9). Example: an entry of 0x0013EC8C makes
                        // register 3 equal 7, and a second argument of 12 then gives the helper 5.
                        switch (_t50)
                        {
                            case 0x0013EC7Cu:
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            case 0x0013EC84u:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x0013EC8Cu:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0013EC94u:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x0013EC9Cu:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                // An unrecognised entry hands control to the dispatcher at that
                                // address, and this method returns at once, skipping every later
                                // pass and the frame restore.
                                RuntimeDispatcher.JumpIndirect(_t50, ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 9);
                    }
                    // A constant of 9 means no helper call. Any other constant is subtracted from
                    // the second argument.
                    ctx->SetS32(2, 9);
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0013ECB8u);
                        ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(3));
                        sub_00454260(ctx, ram);
                    }
                }
            }
        }
        // The second pass starts again from the first argument, and registers 16 and 17 are
        // recomputed from fresh calls rather than reused.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint _t62 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013ECCCu);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t62, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
        uint _t75 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013ECECu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t75, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            uint _t82 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013ED08u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t82, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            ctx->SetS32(2, 9);
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(19) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                    uint _t93 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013ED30u);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t93, ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + (-1));
                    // This pass keeps field 380 in register 6 and reads a table 176 bytes further
                    // along (offset -21152 instead of -21328). Otherwise the mapping is the same.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                    ctx->SetU64(2, (ctx->GetU64(3) < 43UL ? 1UL : 0UL));
                    bool inTable = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4915200);
                    if (inTable)
                    {
                        ctx->SetS32(3, ((int)ctx->GetU32(3)) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + (-21152));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint _t101 = ctx->GetU32(4);
                        switch (_t101)
                        {
                            case 0x0013ED5Cu:
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            case 0x0013ED64u:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x0013ED6Cu:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0013ED74u:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x0013ED7Cu:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(_t101, ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 9);
                    }
                    ctx->SetS32(2, 9);
                    // Here the difference is computed before the test, so register 5 holds it even
                    // when no call is made.
                    ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(3));
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        // The helper receives field 380 in register 4 and the second argument
                        // minus the constant in register 5.
                        ctx->SetU64(31, 0x0013ED94u);
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        sub_00444EB0(ctx, ram);
                    }
                }
            }
        }
        // Third pass: the same two slot calls, then only the field-380 check. It has no
        // second-argument test and no table.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint _t160 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013EDA8u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t160, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
        uint _t173 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013EDC8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t173, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            uint _t180 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EDE4u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t180, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                uint _t187 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013EE04u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t187, ctx, ram);
                // The helper takes field 380 of the latest call's result as its only argument, in
                // register 4.
                ctx->SetU64(31, 0x0013EE0Cu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                sub_004540B8(ctx, ram);
            }
        }
        // Restores the saved registers and return address from the frame, then releases the 80
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The return goes through the dispatcher using the restored register 31. The method itself
        // returns nothing.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
