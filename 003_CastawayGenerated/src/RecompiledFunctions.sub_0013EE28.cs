/*
 * Runs a fixed chain of indirect calls on the object whose address arrives in register 4, with
 * register 5 as a second value, using guest registers in ctx and guest memory in ram. Each
 * indirect call reads a signed 16-bit offset and a function address from a table found through
 * memory, shifts the object address by that offset and dispatches through RuntimeDispatcher. The
 * work runs in two near-mirrored halves. In each half, a value obtained from the object is passed
 * to a query on a second table, and when the query result, a word at +380 and the second argument
 * allow, a 43-entry table maps a code to a number. That number is subtracted from the second
 * argument before a helper is called: sub_004541B0 in the first half, sub_00454260 in the second.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0013EE28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the stack frame is built
        // or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x0013EE28u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: 80 bytes are reserved, and registers 16–19 (128
        // bits) and 31 (64 bits) go to offsets 64, 48, 32, 16 and 0, the same slots read back at
        // the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // Adding register 0 acts as a plain copy, so registers 18 and 19 keep the incoming
        // registers 4 and 5 across every call below; that is why their old values were saved
        // first.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 17 gets the object's first word, and register 3 gets the table address at +16,
        // whose halfword at +32 and word at +36 drive the first call.
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
        // Register 16 points at a second table (word +508 of the object in register 17); its
        // halfword at +232 is an offset, and its word at +236 (read as +4 after the adjustment
        // below) is the second call's target.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 508)));
        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)))));
        ctx->SetS32(5, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 232)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)(232)));
        // Adds the sign-extended offset to register 17; a negative halfword moves it back, e.g.
        // offset -8 turns 0x1000 into 0xFF8.
        ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(5)));
        
            var calleePtr = ctx->GetU32(2);
            // Register 31 receives the address where execution resumes, as a caller leaves it for
            // its callee; every call below does the same.
            ctx->SetU64(31, 0x0013EE70ul);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(calleePtr, ctx, ram);
        
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        // The second call receives the adjusted object from register 17, the first call's result
        // from register 2 and the original second argument kept in register 19.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        
            var calleePtr2 = ctx->GetU32(7);
            ctx->SetU64(31, 0x0013EE84ul);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(calleePtr2, ctx, ram);
        
        // Repeats the first call, reading the table afresh because registers 2–4 are not kept
        // across calls; its result stays in register 17 for this half.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
        
            var calleePtr3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EE98ul);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(calleePtr3, ctx, ram);
        
        // Table slot +120/+124 of the table at +508 of the object's first word is called with the
        // third call's result as second argument.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)));
        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
        
            var calleePtr4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EEB8ul);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(calleePtr4, ctx, ram);
        
        // A zero result skips the whole first block; register 5 is reloaded either way so the next
        // call again gets the value from register 17.
        var cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!cond1)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)));
            ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
            
                var calleePtr5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013EED4ul);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(calleePtr5, ctx, ram);
            
            // The second query's result is used as a base address, and its word at +380 being zero
            // ends this half.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)));
            var cond2 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 is set to 9 after the zero test, so the next comparison checks whether
            // the original second argument equals 9; if so nothing more happens in this half.
            ctx->SetS32(2, 9);
            if (!cond2)
            {
                var cond3 = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!cond3)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)));
                    ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
                    
                        var calleePtr6 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013EEFCul);
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(calleePtr6, ctx, ram);
                    
                    ctx->SetS32(3, (int)(ctx->GetS32(17) + -1));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)));
                    // Register 3 holds register 17 minus one and the unsigned test admits only 0
                    // to 42, so register 17 values 1 to 43 index the table; zero or anything above
                    // 43 takes the else branch and yields 9.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 43 ? 1 : 0)));
                    var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 0x004B0000);
                    if (!cond4)
                    {
                        // Entries are four bytes wide: the index times 4 is added to a base built
                        // from 0x004B0000 and -20976, so register 17 = 3 reads the entry 8 bytes
                        // past the base.
                        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3)) << 2)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-20976)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        // Five known words map to 0, 4, 7, 8 or 9 in register 3; any other word
                        // goes to JumpIndirect and the method returns, skipping the rest including
                        // the register restore.
                        switch (ctx->GetU32(4))
                        {
                            case 0x0013EF28u:
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            case 0x0013EF30u:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x0013EF38u:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0013EF40u:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x0013EF48u:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 9);
                    }
                    // A mapped value of 9 skips the helper. Otherwise the +380 word moves to
                    // register 4 before register 5 is overwritten with the second argument minus
                    // the mapped value, e.g. 12 − 7 = 5.
                    ctx->SetS32(2, 9);
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0013EF64ul);
                        ctx->SetS32(5, (int)(ctx->GetS32(19) - ctx->GetS32(3)));
                        sub_004541B0(ctx, ram);
                    }
                }
            }
        }
        // Same flow with roles swapped: the repeated first-call result lands in register 16 and
        // the object's first word in register 17.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
        
            var calleePtr7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EF78ul);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(calleePtr7, ctx, ram);
        
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 508)));
        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
        
            var calleePtr8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013EF98ul);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(calleePtr8, ctx, ram);
        
        var cond5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond5)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 508)));
            ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
            
                var calleePtr9 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013EFB4ul);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(calleePtr9, ctx, ram);
            
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)));
            var cond6 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 9);
            if (!cond6)
            {
                var cond7 = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond7)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 508)));
                    ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)));
                    
                        var calleePtr10 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013EFDCul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(calleePtr10, ctx, ram);
                    
                    ctx->SetS32(3, (int)(ctx->GetS32(16) + -1));
                    // The +380 word is kept in register 6 here because register 5 receives the
                    // difference before the branch below, not inside it.
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 43 ? 1 : 0)));
                    var cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 0x004B0000);
                    if (!cond8)
                    {
                        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3)) << 2)));
                        // This half uses its own table base, 0x004B0000 plus -20800, with the same
                        // 4-byte stride and 43-entry limit.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-20800)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        switch (ctx->GetU32(4))
                        {
                            case 0x0013F008u:
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            case 0x0013F010u:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x0013F018u:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0013F020u:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x0013F028u:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 9);
                    }
                    ctx->SetS32(2, 9);
                    var cond9 = ctx->GetU64(3) == ctx->GetU64(2);
                    // The difference is computed on every path through here and goes unused when
                    // the mapped value is 9.
                    ctx->SetS32(5, (int)(ctx->GetS32(19) - ctx->GetS32(3)));
                    if (!cond9)
                    {
                        ctx->SetU64(31, 0x0013F040ul);
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        sub_00454260(ctx, ram);
                    }
                }
            }
        }
        // Restores registers 16–19 and 31, releases the 80 bytes and passes the saved return
        // address to OnReturn; only the JumpIndirect exits and the CheckEntry return bypass this.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
