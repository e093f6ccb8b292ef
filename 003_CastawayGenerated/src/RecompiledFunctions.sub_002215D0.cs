/*
 * Runs one guest routine against a CpuContext and a flat ram buffer. It saves callee-saved
 * registers in a 192-byte stack frame and takes an object from the first word at the second
 * argument, or from sub_001D9DC0 when that word is zero. It calls entries from per-object tables
 * of signed 16-bit offsets and target addresses through RuntimeDispatcher.CallIndirect. Halfwords
 * 0x14 and 0x16 of the record at second-argument+0x38 choose the path: one object from
 * sub_00221460, or a loop over candidates that reads 16-bit values through a cursor in the third
 * argument. The word at stack offset 8 becomes the result in register 2, and when it is nonzero it
 * is passed to every node of a linked list. Every exit except the CheckEntry return restores
 * registers, pops the frame and calls RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x002215D0
    public static unsafe void sub_002215D0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, the method returns at once, before the
        // stack pointer or any register is changed, so no frame needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x002215D0, ctx, ram)) return;
        // Register 29 is the stack pointer. The 192 bytes hold nine 16-byte register saves at 0x30
        // to 0xB0, the 8-byte return address at 0x20, and 32-bit locals at 0x00 to 0x18. The
        // subtraction is unchecked, so it wraps instead of throwing.
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -192)));
        // Registers 20 and 30 must be saved before the moves below overwrite them with argument
        // values. Otherwise the caller's values could not be restored at the end.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000070), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000030), ctx->GetVec(30));
        // Adding register 0, which reads as zero under MIPS conventions, makes this a plain copy.
        // Register 20 keeps the third argument (register 6) as a cursor over signed 16-bit values.
        ctx->SetU64(20, (ulong)((((ulong)(ulong)ctx->GetU64(6) + (ulong)(ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x000000B0), ctx->GetVec(16));
        // Register 30 keeps the second argument (register 5) for the whole method. It is passed
        // again to sub_001D9DC0, sub_00221460, sub_001D9E30 and sub_0021BA08.
        ctx->SetU64(30, (ulong)((((ulong)(ulong)ctx->GetU64(5) + (ulong)(ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x000000A0), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000090), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000080), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000060), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000050), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000040), ctx->GetVec(23));
        // The return address is saved as 64 bits because every inner call below overwrites
        // register 31. The copy restored at the end is what OnReturn receives.
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000020), ctx->GetU64(31));
        // Stack locals: 0x00 is a copy of the first argument, reloaded as register 4 for most
        // calls. 0x04 is the current cursor value, 0 if there is no cursor. 0x08 is the result.
        // 0x0C is the record pointer from second-argument+0x38. 0x10 is a loop flag. 0x14 is a
        // pass counter. 0x18 is second-argument+0x1C.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000), ctx->GetU32(4));
        // The first 32-bit word at the second argument is the object used by the table call below.
        // It is only replaced when that word is zero.
        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(30) + (int)0x00000000)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004), ctx->GetU32(0));
        bool bcond1 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008), ctx->GetU32(0));
        // A zero word calls sub_001D9DC0 with the second argument. Whatever it leaves in register
        // 2 is used as the object in place of the loaded word.
        if (!bcond1) {
            // Before each call, register 31 is set to the address that follows the call site. Code
            // that reads register 31, such as OnReturn at this method's own exit, then sees the
            // expected return address.
            ctx->SetU64(31, (ulong)(0x00221620));
            ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(30) + (ulong)(ulong)ctx->GetU64(0)))));
            sub_001D9DC0(ctx, ram);
        }
        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)))));
        // The word at object+0xC points to a table. Its halfword at +0x60 is a signed offset added
        // to the object to form register 4, and its word at +0x64 is the call target. For example,
        // an object at 0x00400000 with offset -8 is passed as 0x003FFFF8. The same
        // offset-and-target pattern repeats for every CallIndirect below.
        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(5) + (int)0x0000000C)))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000060)))));
        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000064)))));
        // The target is captured before register 4 is rewritten, and CallIndirect dispatches by
        // guest address, not by a C# delegate.
        uint uiplt0 = unchecked((uint)(ctx->GetU32(2)));
        ctx->SetU64(31, (ulong)(0x00221638));
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(uiplt0, ctx, ram);
        // Each condition is evaluated before the next line changes registers, so the value used is
        // the one from before that change.
        bool bcond2 = ((((((ulong)(ctx->GetU64(20))) == ((ulong)(ctx->GetU64(0)))))));
        ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(30) + (int)0x0000001C)));
        if (!bcond2) {
            // When a cursor exists, its first signed halfword is read and the cursor moves on by 2
            // bytes. For example, 0xFFFE is stored at stack 0x04 as -2. Without a cursor, stack
            // 0x04 stays 0.
            ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(20) + (int)0x00000000)))));
            ctx->SetS32(20, unchecked((int)((int)ctx->GetS32(20) + (int)0x00000002)));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004), ctx->GetU32(2));
        }
        // Stack 0x18 keeps second-argument+0x1C. Because 0x1C is added a second time on the next
        // line, the pointer loaded is the word at second-argument+0x38.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000018), ctx->GetU32(3));
        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x0000001C)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x0000000C), ctx->GetU32(3));
        // A zero halfword at record+0x14 skips the whole search block and goes to the
        // single-object path after it.
        ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000014)))));
        if (((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)))))))) {
            // Register 4 is reloaded from stack 0x00 so that sub_00221460 on the single-object
            // path gets the first argument.
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
        } else {
            ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000016)))));
            // A NOR with register 0 is a bitwise NOT, so register 2 becomes zero only when the
            // halfword was 0xFFFF. That value sign-extends to -1, and NOT -1 is 0.
            ctx->SetU64(2, (unchecked((ulong)(~((ulong)(((ulong)(ulong)ctx->GetU64(0) | (ulong)(ulong)ctx->GetU64(2))))))));
            bool bcond3 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
            // Register 2 is preloaded from stack 0x08, still 0, so the jump to label_L11 skips the
            // list walk and returns 0.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
            if (bcond3) {
                goto label_L11;
            }
            // The sum 0x00510000 + 0xFFFFA69C is formed as int plus uint, which C# promotes to
            // long. The uint cast drops the carry, so the word is read at 0x0050A69C.
            ctx->SetS32(2, unchecked((int)(0x00510000)));
            ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(30) + (ulong)(ulong)ctx->GetU64(0)))));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + (uint)0xFFFFA69C)))));
            // Register 22 holds the first object accepted by the loop and register 18 the latest
            // table-call result. Both start at 0, as do the flag at stack 0x10 and the pass
            // counter at stack 0x14.
            ctx->SetU64(22, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000010), ctx->GetU32(0));
            ctx->SetU64(31, (ulong)(0x00221690));
            ctx->SetU64(18, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
            // sub_0021BA08 receives the word at 0x0050A69C and the second argument. The item it
            // returns starts the loop, and a zero item skips the loop entirely.
            sub_0021BA08(ctx, ram);
            ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)))));
            bool bcond4 = ((((((ulong)(ctx->GetU64(4))) != ((ulong)(ctx->GetU64(0)))))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000014), ctx->GetU32(0));
            if (bcond4) {
                // Each pass handles the item in register 4. The code from label_L3 onward picks
                // the next item, and the pass ends with continue, which tests register 4. The loop
                // stops when no next item is found.
                do {
                    bool bcond5 = ((((((ulong)(ctx->GetU64(22))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(4) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (bcond5) {
                        // Once an object has been accepted, an item equal to that object's word at
                        // 0xEC is not processed. The pass jumps straight to choosing the next
                        // item, with register 3 holding stack 0x18.
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(22) + (int)0x000000EC)))));
                        bool bcond6 = ((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(4)))))));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000018)))));
                        if (bcond6) {
                            goto label_L3;
                        }
                    }
                    // sub_00221460 receives the first argument, the item and the accepted object
                    // (0 if none). Its result's table entry at 0x18/0x1C is then called.
                    ctx->SetU64(6, (ulong)((((ulong)(ulong)ctx->GetU64(22) + (ulong)(ulong)ctx->GetU64(0)))));
                    ctx->SetU64(31, (ulong)(0x002216C0));
                    ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
                    sub_00221460(ctx, ram);
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x00000050)))));
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000018)))));
                    ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x0000001C)))));
                    uint uiplt1 = unchecked((uint)(ctx->GetU32(5)));
                    ctx->SetU64(31, (ulong)(0x002216D4));
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(uiplt1, ctx, ram);
                    // The table call's result goes in register 18. A zero result skips
                    // sub_00222EA0 and only sets the flag at stack 0x10.
                    ctx->SetU64(18, (ulong)((((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)))));
                    bool bcond7 = ((((((ulong)(ctx->GetU64(18))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(18) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (bcond7) {
                        // sub_00222EA0 receives the first argument, the table-call result, the
                        // current cursor value and 0.
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
                        ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004)))));
                        ctx->SetU64(31, (ulong)(0x002216F0));
                        ctx->SetU64(7, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
                        sub_00222EA0(ctx, ram);
                        // Shifting left by 16 tests only the low 16 bits of the result. For
                        // example, 0x00010000 counts as zero and takes the entry 0x28/0x2C path.
                        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) << 16)));
                        bool bcond8 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
                        // Register 2 is loaded with register 18's table pointer before the branch,
                        // because the code at label_L0 indexes it at 0xF0/0xF4.
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x00000050)))));
                        if (bcond8) {
                            goto label_L0;
                        }
                        // A zero low half calls table entry 0x28/0x2C with 3 as the second
                        // argument. The pass then sets the flag at stack 0x10 like the zero-result
                        // case.
                        ctx->SetS32(5, unchecked((int)(0x00000003)));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x00000028)))));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x0000002C)))));
                        uint uiplt2 = unchecked((uint)(ctx->GetU32(3)));
                        ctx->SetU64(31, (ulong)(0x00221710));
                        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(uiplt2, ctx, ram);
                    }
                    // Stack 0x10 becomes 1 whenever a pass does not reach label_L0, and the jump
                    // to label_L1 skips the acceptance calls.
                    ctx->SetS32(3, unchecked((int)(0x00000001)));
                    int ijmp1 = unchecked((int)ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000010), ctx->GetU32(3));
                    if (ijmp1 != 0) goto label_L1;
                    label_L0: ;
                    // Only the first accepted object is kept in register 22. Later acceptances
                    // leave it unchanged.
                    if ((((((ulong)(ulong)ctx->GetU64(22))) == ((ulong)(ulong)ctx->GetU64(0))))) {
                        ctx->SetU64(22, (ulong)((((ulong)(ulong)ctx->GetU64(18) + (ulong)(ulong)ctx->GetU64(0)))));
                    }
                    // An accepted object gets its table entry at 0xF0/0xF4, then sub_0034ACE8 with
                    // the word at 0x0050A6A8 and the object, then sub_0020F840 with the object.
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000F0)))));
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000F4)))));
                    uint uiplt3 = unchecked((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, (ulong)(0x00221730));
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(uiplt3, ctx, ram);
                    ctx->SetS32(2, unchecked((int)(0x00510000)));
                    ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(18) + (ulong)(ulong)ctx->GetU64(0)))));
                    ctx->SetU64(31, (ulong)(0x00221740));
                    // As at 0x0050A69C above, 0x00510000 + 0xFFFFA6A8 wraps to 0x0050A6A8.
                    ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + (uint)0xFFFFA6A8)))));
                    sub_0034ACE8(ctx, ram);
                    ctx->SetU64(31, (ulong)(0x00221748));
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(18) + (ulong)(ulong)ctx->GetU64(0)))));
                    sub_0020F840(ctx, ram);
                    label_L1: ;
                    ctx->SetS32(3, unchecked((int)(0x00490000)));
                    // The word at 0x00490000 + 10400, that is 0x004928A0, decides how the cursor
                    // moves on. When it is zero, a cursor exists and the current value is zero, 1
                    // is written there.
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)10400)))));
                    if ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))))
                    {
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004)))));
                    } else {
                        bool bcond9 = ((((((ulong)(ctx->GetU64(20))) != ((ulong)(ctx->GetU64(0)))))));
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004)))));
                        if (bcond9) {
                            // A nonzero current value with a cursor goes straight to label_L2 to
                            // read the next halfword, without writing the global word.
                            bool bcond10 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
                            ctx->SetS32(2, unchecked((int)(1)));
                            if (bcond10) {
                                goto label_L2;
                            }
                            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)10400), ctx->GetU32(2));
                        }
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004)))));
                    }
                    // A zero current cursor value leaves the cursor where it is. The jump to
                    // label_L3 has register 3 loaded from stack 0x18.
                    bool bcond11 = ((((((ulong)(ctx->GetU64(3))) == ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000018)))));
                    if (bcond11) {
                        goto label_L3;
                    }
                    label_L2: ;
                    // label_L2 reads the next signed halfword into stack 0x04 and moves register
                    // 20 on by 2 bytes, if a cursor exists.
                    bool bcond12 = ((((((ulong)(ctx->GetU64(20))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000018)))));
                    if (bcond12)
                    {
                        ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(20) + (int)0x00000000)))));
                        ctx->SetS32(20, unchecked((int)((int)ctx->GetS32(20) + (int)0x00000002)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004), ctx->GetU32(2));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000018)))));
                    }
                    label_L3: ;
                    // Register 17 gets the pass count from before this pass, and the incremented
                    // count is stored back. Register 21 and the record halfword at 0x14, placed in
                    // register 19, are read again on every pass.
                    ctx->SetS32(17, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000014)))));
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x0000001C)))));
                    ctx->SetS32(3, unchecked((int)(0x00510000)));
                    ctx->SetS32(21, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (uint)0xFFFFA69C)))));
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(17) + (int)0x00000001)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000014), ctx->GetU32(3));
                    ctx->SetS32(19, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x00000014)))));
                    // A zero record halfword sets register 4 to 0. The continue below then fails
                    // the while test and the loop ends.
                    bool bcond13 = ((((((ulong)(ctx->GetU64(19))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetU64(16, (ulong)(((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0))));
                    if (bcond13) {
                        goto label_L5;
                    }
                    // The ijmp values are constant 1, so these tests are unconditional jumps. Each
                    // continue goes to the do-while test on register 4.
                    int ijmp2 = unchecked((int)(0x00000001));
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (ijmp2 != 0) continue;
                    label_L4: ;
                    int ijmp3 = unchecked((int)(0x00000001));
                    // label_L4 makes the matching candidate in register 16 the next item, so the
                    // while test continues the loop.
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (ijmp3 != 0) continue;
                    label_L5: ;
                    int ijmp4 = unchecked((int)(0x00000001));
                    // Register 23 holds the constant 1 used below. The candidate scan starts at
                    // label_L7 with register 16 at 0.
                    ctx->SetS32(23, unchecked((int)(0x00000001)));
                    if (ijmp4 != 0) goto label_L7;
                    label_L6: ;
                    ctx->SetU64(31, (ulong)(0x002217D8));
                    // sub_001D9E30 receives the candidate and the second argument. A zero result
                    // moves on to the next candidate.
                    ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(30) + (ulong)(ulong)ctx->GetU64(0)))));
                    sub_001D9E30(ctx, ram);
                    if ((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)))))))
                    {
                        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                        goto label_L8;
                    }
                    // A candidate is kept only if the halfword at 0x14 of its record (the word at
                    // candidate+0x38) equals register 19.
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x00000038)))));
                    ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000014)))));
                    if (!((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(19)))))))) {
                        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                        goto label_L8;
                    }
                    // Register 19 is nonzero on every path into this scan, so this test is always
                    // true here. Register 4 ends as 1 exactly when the candidate's halfword at
                    // 0x16 is -1.
                    bool bcond14 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (bcond14)
                    {
                        ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000016)))));
                        ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(23) + (ulong)(ulong)ctx->GetU64(0)))));
                        ctx->SetU64(2, (unchecked((ulong)(~((ulong)(((ulong)(ulong)ctx->GetU64(0) | (ulong)(ulong)ctx->GetU64(2))))))));
                        if (((((((ulong)(ulong)ctx->GetU64(2))) != ((ulong)(ulong)0x0000000000000000))))) {
                            ctx->SetU64(4, (ulong)(((ulong)(ulong)ctx->GetU64(0))));
                        }
                    }
                    // Candidates whose halfword at 0x16 is -1 are passed over.
                    if (!((((((ulong)(ctx->GetU64(4))) == ((ulong)(ctx->GetU64(0)))))))) {
                        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                        goto label_L8;
                    }
                    // Register 17 counts down matches to skip, so pass k takes match k+1. For
                    // example, on the third pass register 17 starts at 2, so two matches are
                    // skipped and the third becomes the next item.
                    bool bcond15 = ((((((ulong)(ctx->GetU64(17))) == ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetS32(17, unchecked((int)((int)ctx->GetS32(17) + (int)(-1))));
                    if (bcond15) {
                        goto label_L4;
                    }
                    label_L7: ;
                    // label_L7 passes the current candidate as the previous one. sub_0021B880 is
                    // called with the word at 0x0050A69C and that candidate, starting from 0.
                    ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                    label_L8: ;
                    ctx->SetU64(31, (ulong)(0x00221824));
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(21) + (ulong)(ulong)ctx->GetU64(0)))));
                    sub_0021B880(ctx, ram);
                    ctx->SetU64(16, (ulong)((((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)))));
                    // A nonzero candidate is examined at label_L6. A zero one means no match was
                    // found, so register 4 is cleared and the loop ends.
                    bool bcond16 = ((((((ulong)(ctx->GetU64(16))) != ((ulong)(ctx->GetU64(0)))))));
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                    if (bcond16) {
                        goto label_L6;
                    }
                    ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
                } while (!((((((ulong)(ctx->GetU64(4))) == ((ulong)(ctx->GetU64(0)))))))) ;
            }
            // After the loop, a clear flag at stack 0x10 with an accepted object goes to label_L9.
            // Register 3 is preloaded with the record pointer from stack 0x0C for that path.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000010)))));
            if ((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)))))))
            {
                bool bcond17 = ((((((ulong)(ctx->GetU64(22))) != ((ulong)(ctx->GetU64(0)))))));
                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x0000000C)))));
                if (bcond17) {
                    goto label_L9;
                }
            }
            // Without an accepted object, label_L10 returns the stack 0x08 value, still 0.
            bool bcond18 = ((((((ulong)(ctx->GetU64(22))) != ((ulong)(ctx->GetU64(0)))))));
            ctx->SetU64(6, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
            if (!bcond18)
            {
                goto label_L10;
            }
            // A set flag with an accepted object calls sub_00221A30 with the first argument, the
            // object's halfword at 0xC0 and 0. The result stays 0.
            ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(22) + (int)0x000000C0)))));
            ctx->SetU64(31, (ulong)(0x00221864));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
            sub_00221A30(ctx, ram);
            int ijmp5 = unchecked((int)(0x00000001));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
            if (ijmp5 != 0) goto label_L11;
            label_L9: ;
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(22) + (int)0x00000084)));
            // The accepted object's halfword at 0xC0 becomes the result in stack 0x08.
            // sub_00215D90 then receives object+0x84, 0x29 and the record's halfword at 0x24.
            ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(22) + (int)0x000000C0)))));
            ctx->SetS32(5, unchecked((int)(0x00000029)));
            ctx->SetS32(6, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000024)))));
            // Register 16 is saved across calls by convention, so the mask 0xffffff7f survives
            // sub_00215D90 and every chain step below.
            ctx->SetS32(16, unchecked((int)(0xffffff7f)));
            ctx->SetU64(31, (ulong)(0x00221888));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008), ctx->GetU32(2));
            sub_00215D90(ctx, ram);
            // This table entry at 0xF8/0xFC, called with second argument 1, uses register 18 as
            // the last loop pass left it.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x00000050)))));
            ctx->SetS32(5, unchecked((int)(0x00000001)));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000F8)))));
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000FC)))));
            uint uiplt4 = unchecked((uint)(ctx->GetU32(3)));
            ctx->SetU64(31, (ulong)(0x002218A0));
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(uiplt4, ctx, ram);
            // The chain starts at the accepted object and follows the word at 0x13C until it is
            // zero. sub_00255688 is called for each node with the first argument, the node's
            // halfword at 0xC0, 1 and 1.
            ctx->SetU64(18, (ulong)((((ulong)(ulong)ctx->GetU64(22) + (ulong)(ulong)ctx->GetU64(0)))));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x000000E4)))));
            while (true)
            {
                ctx->SetS32(6, unchecked((int)(0x00000001)));
                ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x000000C0)))));
                ctx->SetS32(7, unchecked((int)(0x00000001)));
                // The AND and then the OR leave bit 0x80 set in the word at 0xE4. For example,
                // 0x05 becomes 0x85, and 0x85 stays 0x85.
                ctx->SetU64(2, (unchecked((ulong)(((ulong)(ulong)ctx->GetU64(2) & (ulong)(ulong)ctx->GetU64(16))))));
                ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
                ctx->SetU64(2, (unchecked((ulong)(((ulong)(ulong)ctx->GetU64(2) | (ulong)(ulong)0x0000000000000080)))));
                ctx->SetU64(31, (ulong)(0x002218C8));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x000000E4), ctx->GetU32(2));
                sub_00255688(ctx, ram);
                // The link is read after sub_00255688 returns, from the node just handled.
                ctx->SetS32(18, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x0000013C)))));
                if ((((((ulong)(ctx->GetU64(18))) == ((ulong)(ctx->GetU64(0)))))))
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(18) + (int)0x000000E4)))));
            }
            int ijmp6 = unchecked((int)(0x00000001));
            // The result is reloaded into register 2 so that label_L11 decides on it.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
            if (ijmp6 != 0) goto label_L11;
        }
        // Single-object path: sub_00221460 receives the first argument, the second argument and 0.
        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(30) + (ulong)(ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x002218E8));
        ctx->SetU64(6, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
        sub_00221460(ctx, ram);
        ctx->SetU64(16, (ulong)((((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)))));
        bool bcond19 = ((((((ulong)(ctx->GetU64(16))) != ((ulong)(ctx->GetU64(0)))))));
        ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000004)))));
        // A zero object returns 0 through label_L12, skipping both the list walk and the reload of
        // stack 0x08.
        if (!bcond19)
        {
            int ijmp7 = unchecked((int)(0x00000001));
            ctx->SetU64(2, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
            if (ijmp7 != 0) goto label_L12;
        }
        // sub_00222EA0 receives the first argument, the object, the current cursor value and 0.
        ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
        ctx->SetU64(31, (ulong)(0x0022190C));
        ctx->SetU64(7, (ulong)((((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)))));
        sub_00222EA0(ctx, ram);
        // The two shifts sign-extend the low 16 bits. For example, 0x0001FFFF becomes -1, and that
        // value is stored as the result.
        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) << 16)));
        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) >> 16)));
        bool bcond20 = ((((((ulong)(ctx->GetU64(2))) != ((ulong)(ctx->GetU64(0)))))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008), ctx->GetU32(2));
        if (bcond20) {
            // A nonzero result runs the same calls as an accepted loop object and the label_L9
            // path, all on this one object: the entries at 0xF0 and 0xF8, sub_0034ACE8,
            // sub_0020F840, bit 0x80 at 0xE4, sub_00215D90 and sub_00255688.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x00000050)))));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000F0)))));
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x000000F4)))));
            uint uiplt5 = unchecked((uint)(ctx->GetU32(3)));
            ctx->SetU64(31, (ulong)(0x00221930));
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(uiplt5, ctx, ram);
            ctx->SetS32(2, unchecked((int)(0x00510000)));
            ctx->SetU64(5, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, (ulong)(0x00221940));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + (uint)0xFFFFA6A8)))));
            sub_0034ACE8(ctx, ram);
            ctx->SetU64(31, (ulong)(0x00221948));
            ctx->SetU64(4, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
            sub_0020F840(ctx, ram);
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x000000E4)))));
            ctx->SetS32(5, unchecked((int)(0x00000001)));
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x00000050)))));
            ctx->SetU64(2, (unchecked((ulong)(((ulong)(ulong)ctx->GetU64(2) | (ulong)(ulong)0x0000000000000080)))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x000000E4), ctx->GetU32(2));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x000000F8)))));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x000000FC)))));
            uint uiplt6 = unchecked((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, (ulong)(0x0022196C));
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(uiplt6, ctx, ram);
            // Register 3 is reloaded from stack 0x0C because the calls above do not keep it. Its
            // halfword at 0x24 is the third argument of sub_00215D90.
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x0000000C)))));
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)0x00000084)));
            ctx->SetS32(5, unchecked((int)(0x00000029)));
            ctx->SetU64(31, (ulong)(0x00221980));
            ctx->SetS32(6, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000024)))));
            sub_00215D90(ctx, ram);
            ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x000000C0)))));
            ctx->SetS32(6, unchecked((int)(0x00000001)));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000000)))));
            ctx->SetU64(31, (ulong)(0x00221994));
            ctx->SetS32(7, unchecked((int)(0x00000001)));
            sub_00255688(ctx, ram);
            int ijmp8 = unchecked((int)(0x00000001));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
            if (ijmp8 != 0) goto label_L11;
        }
        // A zero result calls table entry 0x28/0x2C with 3, and label_L10 then returns 0.
        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + (int)0x00000050)))));
        ctx->SetS32(5, unchecked((int)(0x00000003)));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x00000028)))));
        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)0x0000002C)))));
        uint uiplt7 = unchecked((uint)(ctx->GetU32(3)));
        ctx->SetU64(31, (ulong)(0x002219B4));
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(uiplt7, ctx, ram);
        label_L10: ;
        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
        label_L11: ;
        // label_L11 receives the result in register 2 from every path. Only a nonzero result
        // notifies the list.
        bool bcond21 = ((((((ulong)(ctx->GetU64(2))) == ((ulong)(ctx->GetU64(0)))))));
        ctx->SetS32(2, unchecked((int)(0x00490000)));
        if (!bcond21)
        {
            // The list head is the word at 0x00490000 + 9384, that is 0x004924A8. An empty list
            // goes to label_L12 with register 2 already holding the result.
            ctx->SetS32(7, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + (int)9384)))));
            bool bcond22 = ((((((ulong)(ctx->GetU64(7))) == ((ulong)(ctx->GetU64(0)))))));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
            if (bcond22) {
                goto label_L12;
            }
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(7) + (int)0x0000000C)))));
            // Each node's link at +0 is read into register 16 before the call, so the walk does
            // not depend on registers the callee may change. The node's table at +0xC supplies
            // entry 0x10/0x14, called with 0x8A and the result.
            while (true)
            {
                ctx->SetS32(5, unchecked((int)(0x0000008A)));
                ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000010)))));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + (int)0x00000014)))));
                ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(7) + (int)0x00000000)))));
                uint uiplt8 = unchecked((uint)(ctx->GetU32(2)));
                ctx->SetU64(31, (ulong)(0x002219EC));
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(uiplt8, ctx, ram);
                ctx->SetU64(7, (ulong)((((ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)ctx->GetU64(0)))));
                if ((((((ulong)(ctx->GetU64(7))) == ((ulong)(ctx->GetU64(0)))))))
                {
                    break;
                }
                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(7) + (int)0x0000000C)))));
            }
        }
        // Register 2 is overwritten by the walk (each step loads a call target into it), so the
        // result is reloaded before the exit.
        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000008)))));
        label_L12: ;
        // Registers are restored from the same slots they were saved in, including register 31
        // from 0x20, before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x000000B0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x000000A0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000090)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000080)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000070)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000060)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000050)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000040)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000030)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetS32(29) + (int)0x00000020))));
        // Adding back 192 leaves register 29 as the caller passed it.
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + (int)192)));
        // OnReturn is given the restored return address, not one of the call-site addresses
        // written into register 31 during the body.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
