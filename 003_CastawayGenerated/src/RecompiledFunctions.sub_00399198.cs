/*
 * Runs one guest routine against a register context and guest RAM, touching memory only through
 * Ps2Memory and reaching other routines by direct calls or RuntimeDispatcher.CallIndirect. It
 * obtains an object from sub_00361640 and sub_00367848. When that object's first word passes a
 * range-and-bit test, it compares a second object against the one the second argument points at,
 * and may build a replacement object that takes over the first object's links. It then keeps a
 * singly linked list, whose head word is at the first argument, holding at most one fresh record
 * for the chosen object. Past the entry check, every path ends by decrementing a 16-bit counter
 * reached through the third argument, restoring the saved registers from a 320-byte stack frame
 * and passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

using s32 = System.Int32;
using s64 = System.Int64;
using u32 = System.UInt32;
using u64 = System.UInt64;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the guest registers and ram the guest memory. Arguments arrive in registers 4, 5
    /// and 6, register 29 is the stack pointer, and register 0 always reads zero, so adding it to a
    /// register is a plain copy.
    /// </summary>
    public static unsafe void sub_00399198(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry may handle this entry itself; 3772824 is 0x00399198, the
        // number in the method's name. A true result returns before any stack frame is built, so
        // nothing has to be restored on that path.
        if (RuntimeDispatcher.CheckEntry((u32)(3772824), ctx, ram))
        {
            return;
        }

                // Reserves a 320-byte frame by lowering register 29. Bytes 176 to 319 hold 128-bit
                // copies of registers 16-23 and 30, and offset 160 holds the 64-bit copy of
                // register 31. The shared exit reads these back from the same slots, so register
                // 29 must be 320 lower than on entry at that point. Lower offsets (0-144) are
                // outgoing arguments and local slots.
                ctx->SetS32(29, (s32)ctx->GetS32(29) + -320);
        // Each saved register is stored before its first change. Register 16 is saved here, just
        // before it is overwritten, and registers 21 and 20 are saved before they receive the
        // copied arguments.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(21));
        // Register 16 is built in two steps: 83 << 16 is 5439488, and the later add of -26280
        // gives 5413208, which becomes the first argument of sub_00367848.
        ctx->SetS32(16, (s32)83 << 16);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(20));
        // The first argument is kept in register 21 and the second in register 20. Both are saved
        // and restored by this routine's own frame, and the calls below overwrite registers 4-7.
        ctx->SetU64(21, (u64)((u64)ctx->GetU64(4) + (u64)ctx->GetU64(0)));
        // The third argument is parked in stack slot 144 instead of a register. It is reloaded as
        // the fourth argument of sub_00367848 and again for the exit path, where the word it
        // points at leads to the counter that is decremented last.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetU32(6));
        ctx->SetU64(20, (u64)((u64)ctx->GetU64(5) + (u64)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(19));
        ctx->SetS32(16, (s32)ctx->GetS32(16) + -26280);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(30));
        // Before each direct call, register 31 is set to a return position that the callee sees
        // through the context. The value saved at offset 160 is what OnReturn finally receives.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetU64(31));ctx->SetU64(31, 3772896);
        // sub_00361640 is called with a zero first argument; its result in register 2 becomes the
        // second argument of sub_00367848.
        ctx->SetU64(4, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));sub_00361640(ctx, ram);
        // Slot 144 is read back into register 7 because register 6, which held the third argument,
        // is not preserved across sub_00361640.
        ctx->SetS32(7, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetU64(4, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
        ctx->SetU64(5, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
        ctx->SetU64(6, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));
        ctx->SetS32(8, (s32)1);
        // Registers 8, 9 and 10 carry arguments beyond the first four. sub_00367848 therefore
        // receives 5413208, sub_00361640's result, 0, the third argument, 1, 1 and 0.
        ctx->SetS32(9, (s32)1);ctx->SetU64(31, 3772928);
        ctx->SetU64(10, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));sub_00367848(ctx, ram);
        // The result of sub_00367848 stays in register 19 for the rest of the routine. Zero skips
        // directly to the shared exit path, and register 2 is preloaded from slot 144 so that the
        // exit can reach its counter.
        ctx->SetU64(19, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
        bool bc2 = (bool)(((u64)ctx->GetU64(19) == (u64)((u64)ctx->GetU64(0))));
        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
if (!bc2)
        {
            // Range test on the top seven bits of the object's first word: shifting right by 25
            // and subtracting 12 gives a value below 8, unsigned, only for fields 12 through 19. A
            // field of 15 gives 3, so register 2 becomes 1. A field of 11 gives -1, which is huge
            // when unsigned, so register 2 becomes 0.
            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(19) + (u64)((u64)0))));
            ctx->SetS32(2, (s32)((u32)ctx->GetU32(3) >> 25));
            ctx->SetS32(2, (s32)ctx->GetS32(2) + -12);
            ctx->SetU64(2, (u64)((u64)(((u64)ctx->GetU64(2) < (u64)(s64)(s32)((u64)8)) ? 1 : 0)));
            bool bc3 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
            // Register 4 starts at zero and becomes bit 4 of the same word (arithmetic shift by 4,
            // mask 1) only when the range test passed. The large block below therefore runs only
            // when the top field is 12-19 and bit 4 is set.
            ctx->SetU64(4, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));
            if (!bc3)
            {
                ctx->SetS32(2, (s32)((s32)ctx->GetU32(3) >> 4));
                ctx->SetU64(4, (u64)((u64)ctx->GetU64(2) & (u64)(s64)(s32)((u64)1)));
            }
            bool bc4 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
            // Register 5 receives the upper half 5111808. Inside the block it becomes 5141808, the
            // second argument of sub_003B5168, whose first argument is the address of stack slot
            // 48.
            ctx->SetS32(5, (s32)78 << 16);
            if (!bc4)
            {
                ctx->SetS32(4, (s32)ctx->GetS32(29) + 48);
                ctx->SetS32(5, (s32)ctx->GetS32(5) + 30000);ctx->SetU64(31, 3772996);
                // Slot 32 is zeroed before sub_003B5168 runs. Every later use of slot 32 tests it
                // for zero before passing it to sub_00399D88, sub_00399D98 or sub_00399DA8, so it
                // must start empty here.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));sub_003B5168(ctx, ram);
                // Register 4 is the object the second argument points at, and register 5 is the
                // object left in slot 48. Their 16-bit fields at offset 2 are compared first; a
                // difference decides the mismatch without calling sub_0047C2F0.
                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(20) + (u64)((u64)0))));
                ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                ctx->SetZ32(6, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(4) + (u64)((u64)2))));
                ctx->SetZ32(2, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)2))));
                bool bc5 = (bool)(((u64)ctx->GetU64(6) == (u64)ctx->GetU64(2)));
                // Register 16 is the match flag, where 0 means mismatch. It stays 0 when the
                // offset-2 fields differ and becomes 1 at once when the two pointers are equal.
                // Otherwise it is 1 only when sub_0047C2F0, called on offset 8 of each object,
                // returns zero.
                ctx->SetU64(16, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));
if (bc5)
                {
                    bool bc6 = (bool)(((u64)ctx->GetU64(4) == (u64)ctx->GetU64(5)));
                    // Register 4 is advanced to offset 8 before the identity test, so it is ready
                    // as the first argument of sub_0047C2F0 on the path that needs it.
                    ctx->SetS32(4, (s32)ctx->GetS32(4) + 8);
if (bc6)
                    {
                        // The flag is always 1, so equal pointers always jump to the counter step
                        // with register 16 set to 1, and sub_0047C2F0 is not called.
                        int returnAddress7 = 1;
                        ctx->SetS32(16, (s32)returnAddress7);
                        if (returnAddress7 != 0)
                        {
                            goto L_0x003990e8;
                        }
                    }
                    ctx->SetU64(31, 3773044);
                    ctx->SetS32(5, (s32)ctx->GetS32(5) + 8);
                    sub_0047C2F0(ctx, ram);
                    // The unsigned test result < 1 holds only for zero, so register 16 is 1
                    // exactly when sub_0047C2F0 returned 0. Slot 48 is reloaded because register 5
                    // is not preserved across the call.
                    ctx->SetU64(16, (u64)((u64)(((u64)ctx->GetU64(2) < (u64)(s64)(s32)((u64)1)) ? 1 : 0)));
                    ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                }
// Takes one count from the 16-bit counter at offset 0 of the slot-48 object. The new value is
// masked to 16 bits before the zero test. A count of 1 reaches 0 and triggers sub_003AD7F8, while
// a count already at 0 wraps to 65535 and does not.
L_0x003990e8:
                ctx->SetZ32(2, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)0))));
                ctx->SetS32(2, (s32)ctx->GetS32(2) + -1);
                ctx->SetU64(3, (u64)((u64)ctx->GetU64(2) & (u64)(s64)(s32)((u32)(ushort)65535UL)));
                bool bc7 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
                // The decremented value is written back before the zero branch, so the counter is
                // updated whether or not sub_003AD7F8 is called.
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
if (bc7)
                {
                    // On zero, sub_003AD7F8 receives the word at 5413144, the counter's object and
                    // its 16-bit field at offset 4 plus 9. The address 5413144 is 5439488 plus the
                    // wrapped offset 4294940952, that is 5439488 - 26344. Every counter in this
                    // routine that reaches zero is handled with this same argument pattern.
                    ctx->SetZ32(6, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)4))));
                    ctx->SetS32(2, (s32)83 << 16);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));ctx->SetU64(31, 3773092);
                    ctx->SetS32(6, (s32)ctx->GetS32(6) + 9);sub_003AD7F8(ctx, ram);
                }
                // Register 17 defaults to the looked-up object. When the flag is 0, the block
                // below first fills slot 32 and then sets register 17 back to the looked-up object
                // before the shared code after it.
                bool bc8 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                ctx->SetU64(17, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
                if (bc8)
                {
                    // Mismatch path. sub_003978A0 gets the address of slot 64, the word at 5413184
                    // (5439488 - 26304) and the second-argument object. Register 22 keeps 5439488
                    // so the same word can be reloaded later. Register 17 is the address of slot
                    // 64, and register 18, set after the call, is the address of slot 32.
                    ctx->SetS32(2, (s32)83 << 16);
                    ctx->SetS32(4, (s32)ctx->GetS32(29) + 64);
                    ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940992u)));
                    ctx->SetU64(22, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    ctx->SetU64(17, (u64)((u64)ctx->GetU64(4) + (u64)ctx->GetU64(0)));ctx->SetU64(31, 3773128);
                    ctx->SetU64(6, (u64)((u64)ctx->GetU64(20) + (u64)ctx->GetU64(0)));sub_003978A0(ctx, ram);
                    ctx->SetS32(16, (s32)ctx->GetS32(29) + 32);
                    ctx->SetU64(18, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                    // This guard skips the copy only when destination and source are the same
                    // address. Here they are slots 32 and 64, so the copy always runs.
                    bool bc9 = (bool)(((u64)ctx->GetU64(17) == (u64)ctx->GetU64(18)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (!bc9)
                    {
                        // Copies the value in slot 64 into slot 32. A nonzero old slot-32 value
                        // goes to sub_00399D98, and also to sub_00399DA8 when that returns zero.
                        // The new value is then stored and, if nonzero, passed to sub_00399D88.
                        // The old value is handled before the new one is stored.
                        bool bc10 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (!bc10)
                        {ctx->SetU64(31, 3773160);
                            sub_00399D98(ctx, ram);
                            bool bc11 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
if (bc11)
                            {
                                ctx->SetU64(31, 3773176);
                                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));sub_00399DA8(ctx, ram);
                                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                            }
                        }
                        else
                        {
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        }
                        // On every branch above, register 4 ends as the value read from slot 64,
                        // so the store and the nonzero test both use it.
                        bool bc12 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
if (!bc12)
                        {
                            ctx->SetU64(31, 3773196);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    // The slot-64 value is then handed off in the same way: sub_00399D98, and
                    // sub_00399DA8 when that returns zero. Each branch leaves register 4 holding
                    // the slot-32 value for the next test.
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                    bool bc13 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (!bc13)
                    {
                        ctx->SetU64(31, 3773216);
                        sub_00399D98(ctx, ram);
                        bool bc14 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (bc14)
                        {
                            ctx->SetU64(31, 3773232);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));sub_00399DA8(ctx, ram);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                    }
                    // If slot 32 is still zero, a second producer, sub_00397948, is tried. It gets
                    // the slot-64 address, the word at 5413184 reloaded through register 22, and
                    // the second-argument object. Its result is copied into slot 32 by the same
                    // sequence as before.
                    bool bc15 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4294940992u)));
if (bc15)
                    {
                        ctx->SetU64(6, (u64)((u64)ctx->GetU64(20) + (u64)ctx->GetU64(0)));
                        ctx->SetU64(31, 3773256);
                        ctx->SetU64(4, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));sub_00397948(ctx, ram);
                        bool bc16 = (bool)(((u64)ctx->GetU64(17) == (u64)((u64)ctx->GetU64(18))));
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (!bc16)
                        {
                            bool bc17 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (!bc17)
                            {ctx->SetU64(31, 3773280);
                                sub_00399D98(ctx, ram);
                                bool bc18 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
if (bc18)
                                {
                                    ctx->SetU64(31, 3773296);
                                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));sub_00399DA8(ctx, ram);
                                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                                }
                            }
                            else
                            {
                                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                            }
                            bool bc19 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0), ctx->GetU32(4));
if (!bc19)
                            {
                                ctx->SetU64(31, 3773316);
                                sub_00399D88(ctx, ram);
                            }
                        }
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc20 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                        // Register 17 is reset to the looked-up object before any branch, because
                        // the label below passes it to sub_00389DB0. Register 5 is already 1 on
                        // the branch that jumps past the label that sets it.
                        ctx->SetU64(17, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
if (bc20)
                        {
                            goto L_00398aa0;
                        }
                        ctx->SetU64(31, 3773336);
                        sub_00399D98(ctx, ram);
                        bool bc21 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                        // Register 5 is set to 1 here so that a nonzero result from sub_00399D98
                        // can jump straight to the call that needs 1 as its second argument.
                        ctx->SetS32(5, (s32)1);
if (!bc21)
                        {
                            goto L_00398aa4;
                        }
                        ctx->SetU64(31, 3773352);
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));sub_00399DA8(ctx, ram);
                        // The flag is always 1, so after sub_00399DA8 control always reaches the
                        // shared call with register 17 reset to the looked-up object.
                        int returnAddress22 = 1;
                        ctx->SetU64(17, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
                        if (returnAddress22 != 0)
                        {
                            goto L_00398aa0;
                        }
                    }
                    // Reached when slot 32 already held a nonzero value. That value is copied into
                    // slot 64 and given to sub_00399D88. sub_00398C80 is then called with the
                    // first argument and the slot-64 address, which register 17 still holds.
                    bool bc23 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(4));
if (!bc23)
                    {
                        ctx->SetU64(31, 3773376);
                        sub_00399D88(ctx, ram);
                    }
                    ctx->SetU64(5, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                    ctx->SetU64(31, 3773388);
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(21) + (u64)ctx->GetU64(0)));sub_00398C80(ctx, ram);
                    ctx->SetU64(17, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
                }
L_00398aa0:
                ctx->SetS32(5, (s32)1);
L_00398aa4:
                ctx->SetU64(31, 3773404);
                ctx->SetU64(4, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));sub_00389DB0(ctx, ram);
                // Reads bits 18-19 of the word at offset 92 by an arithmetic shift right by 18 and
                // a mask of 3. Only the value 1 leads to the replacement block. Any other value
                // just loads the object's first word into register 2 for the header update that
                // follows the block.
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(17) + (u64)((u64)92))));
                ctx->SetS32(3, (s32)1);
                ctx->SetS32(2, (s32)((s32)ctx->GetU32(2) >> 18));
                ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) & (u64)(s64)(s32)((u64)3)));
                bool bc24 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(3)));
if (!bc24)
                {
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
                }
                else
                {
                    // Replacement block. The head word at the first argument starts a singly
                    // linked list of 8-byte nodes, each with a record pointer at 0 and the next
                    // node at 4. A record's word at 8 is compared with objects. Register 22
                    // becomes the looked-up object plus 12, and registers 23 and 30 both hold
                    // 5111808 for building later arguments.
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                    ctx->SetS32(22, (s32)ctx->GetS32(17) + 12);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(0));
                    ctx->SetS32(23, (s32)78 << 16);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(2));
                    bool bc25 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                    ctx->SetS32(30, (s32)78 << 16);
if (!bc25)
                    {
                        bool bc27;
                        do
                        {
                            // Linear search for the first node whose record's word at 8 equals the
                            // looked-up object, with slot 80 tracking the current node. A hit
                            // stores the node in slot 48 and leaves the loop early. A null next
                            // pointer, or an empty list that skips the loop, leaves slot 48 zero.
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0)));
                            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                            bool bc26 = (bool)(((u64)ctx->GetU64(3) == (u64)ctx->GetU64(19)));
                            if (bc26)
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(4));
                                goto L_003990e0;
                            }
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(0));
                            bc27 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(2));
                        }
                        while (!bc27);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(0));
L_003990e0:
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
                    bool bc28 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(4));
if (!bc28)
                    {
                        ctx->SetU64(31, 3773520);
                        sub_00399E28(ctx, ram);
                    }
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)4))));
                    bool bc29 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(4));
if (!bc29)
                    {
                        ctx->SetU64(31, 3773544);
                        sub_00399D88(ctx, ram);
                    }
                    // Register 18 is that word-4 value. sub_00399D98 is applied to it, plus
                    // sub_00399DA8 when that returns zero, and then its word at 8 is read into
                    // register 3. When that word is already 5, the unlink below is skipped and 5
                    // is not rewritten.
                    ctx->SetS32(18, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                    bool bc30 = (bool)(((u64)ctx->GetU64(18) == (u64)((u64)ctx->GetU64(0))));
if (!bc30)
                    {
                        ctx->SetU64(31, 3773564);
                        ctx->SetU64(4, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));sub_00399D98(ctx, ram);
                        bool bc31 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
if (!bc31)
                        {
                            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(18) + (u64)((u64)8))));
                        }
                        else
                        {
                            ctx->SetU64(31, 3773580);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));sub_00399DA8(ctx, ram);
                            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(18) + (u64)((u64)8))));
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(18) + (u64)((u64)8))));
                    }
                    ctx->SetS32(2, (s32)5);
                    bool bc32 = (bool)(((u64)ctx->GetU64(3) == (u64)ctx->GetU64(2)));
                    // Register 17 is now the found node. From here until the new object exists it
                    // means the node, not the looked-up object.
                    ctx->SetS32(17, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
if (!bc32)
                    {
                        // Unlinks the found node. If it is the list head, the head word at the
                        // first argument is replaced by the node's next pointer. Otherwise the
                        // list is walked to the node's predecessor, whose next pointer is
                        // redirected past it.
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                        ctx->SetU64(16, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                        bool bc33 = (bool)(((u64)ctx->GetU64(16) == (u64)ctx->GetU64(2)));
if (!bc33)
                        {
                            ctx->SetU64(3, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                        }
                        else
                        {
                            // A zero node, meaning nothing was found, skips the unlink and only
                            // stores 5.
                            bool bc34 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                            ctx->SetS32(2, (s32)5);
if (bc34)
                            {
                                goto L_00398df0;
                            }
                            // The node's next pointer is read into register 20 before anything is
                            // released. The node's record goes to sub_00399E38 and, when that
                            // returns zero, to sub_00399E48.
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));
                            bool bc35 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                            ctx->SetS32(20, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4))));
if (!bc35)
                            {
                                ctx->SetU64(31, 3773640);
                                sub_00399E38(ctx, ram);
                                bool bc36 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                                ctx->SetS32(2, (s32)83 << 16);
if (!bc36)
                                {
                                    goto L_00398d50;
                                }
                                ctx->SetU64(31, 3773656);
                                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));sub_00399E48(ctx, ram);
                            }
                            ctx->SetS32(2, (s32)83 << 16);
L_00398d50:
                            ctx->SetU64(5, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                            // The node itself goes to sub_003AD7F8 with the word at 5413144 first
                            // and 8 as the third argument. The head word is set from register 20
                            // afterwards, using the next pointer read before the call.
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                            ctx->SetU64(31, 3773676);
                            ctx->SetS32(6, (s32)8);sub_003AD7F8(ctx, ram);
                            // The flag is always 1, so control goes to the label that sets
                            // register 2 to 5 before the final store.
                            int returnAddress37 = 1;
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 0), ctx->GetU32(20));
                            if (returnAddress37 != 0)
                            {
                                goto L_00398dec;
                            }
                        }
                        // The node is not at the head. Register 3 starts at the head. If the
                        // head's next pointer is the node, register 3 is already its predecessor.
                        // Otherwise the loop steps forward until the following node's next pointer
                        // equals the target in register 5, leaving register 3 as the predecessor
                        // and register 16 as the node.
                        bool bc38 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
                        if (bc38)
                        {
                            ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                        }
                        else
                        {
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                            bool bc39 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(17)));
                            if (bc39)
                            {
                                ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                            }
                            else
                            {
                                ctx->SetU64(5, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                                ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                                while (true)
                                {
                                    bool bc40 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)0)));
                                    if (bc40)
                                    {
                                        ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                                        goto L_00398dd8;
                                    }
                                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                                    bool bc41 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(5)));
                                    if (bc41)
                                    {
                                        break;
                                    }
                                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                                }
                                ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                            }
                        }
// Register 16 is the node to remove and register 3 its predecessor. The predecessor's next pointer
// is set to the node's next before the node's record is passed to sub_00399E38/sub_00399E48 and
// the node to sub_003AD7F8 with 8.
L_00398dd8:
                        bool bc42 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)0)));
                        ctx->SetS32(2, (s32)5);
if (bc42)
                        {
                            goto L_00398df0;
                        }
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4))));
                        bool bc43 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
if (!bc43)
                        {
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));
                            bool bc44 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                            ctx->SetS32(2, (s32)83 << 16);
if (!bc44)
                            {
                                ctx->SetU64(31, 3773776);
                                sub_00399E38(ctx, ram);
                                bool bc45 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(0)));
                                ctx->SetS32(2, (s32)83 << 16);
if (bc45)
                                {
                                    ctx->SetU64(31, 3773792);
                                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));sub_00399E48(ctx, ram);
                                    ctx->SetS32(2, (s32)83 << 16);
                                }
                            }
                            ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                            ctx->SetU64(31, 3773812);
                            ctx->SetS32(6, (s32)8);sub_003AD7F8(ctx, ram);
                        }
L_00398dec:
                        ctx->SetS32(2, (s32)5);
// Stores 5 at offset 8 of the word-4 object. Every unlink path arrives here with register 2 equal
// to 5.
L_00398df0:
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetU32(2));
                    }
                    // Creates the replacement object in register 18. sub_003ACFC8 gets the word at
                    // 5413148 (5439488 - 26340) and 100, and returns the new object. The looked-up
                    // object's word at 72 is read into register 16 before the next call so that it
                    // survives it.
                    ctx->SetS32(2, (s32)83 << 16);
                    ctx->SetS32(5, (s32)100);
                    ctx->SetU64(31, 3773836);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u)));sub_003ACFC8(ctx, ram);
                    ctx->SetU64(18, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(19) + (u64)((u64)72))));
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(5, (s32)19);
                    ctx->SetU64(6, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));
                    ctx->SetU64(31, 3773864);
                    // sub_003ACC28 is called on the new object with 19 and 0. Its offset 8 then
                    // gets 5125312 (5111808 + 13504), and sub_00364268 runs on the address of its
                    // offset 12, which register 20 keeps.
                    ctx->SetS32(20, (s32)ctx->GetS32(18) + 12);sub_003ACC28(ctx, ram);
                    ctx->SetS32(3, (s32)78 << 16);
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(20) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(3, (s32)ctx->GetS32(3) + 13504);
                    ctx->SetU64(31, 3773884);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetU32(3));sub_00364268(ctx, ram);
                    // 16256 << 16 is 0x3F800000, the IEEE 754 single-precision bit pattern for
                    // 1.0. It is stored at offsets 16, 28, 40, 44, 48 and 52 of the new object.
                    // Offsets 20, 24, 32, 36, 56, 60, 64, 68 and 76 are zeroed.
                    ctx->SetS32(1, (s32)16256 << 16);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 76), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 52), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 20), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 24), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 28), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 32), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 36), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 40), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 44), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 48), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 56), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 60), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 64), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 68), ctx->GetU32(0));
                    bool bc46 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                    // The looked-up object's word at 72 is copied to the new object. When it is
                    // nonzero, a call is made through a table found at its offset 8. The table's
                    // signed halfword at 8 is added to the word-72 object to form the first
                    // argument, and its word at 12 is the target passed to CallIndirect. The other
                    // arguments are 5139944, 5140032 and 99.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 72), ctx->GetU32(16));
if (!bc46)
                    {
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)8))));
                        ctx->SetS32(5, (s32)78 << 16);
                        ctx->SetS32(6, (s32)78 << 16);
                        ctx->SetS32(5, (s32)ctx->GetS32(5) + 28136);
                        ctx->SetS32(4, (s32)(short)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)8))));
                        ctx->SetS32(6, (s32)ctx->GetS32(6) + 28224);
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)12))));
                        ctx->SetS32(7, (s32)99);
                        uint c47 = ctx->GetU32(2);
                        ctx->SetU64(31, 3774000);
                        ctx->SetS32(4, (s32)ctx->GetS32(16) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(c47, ctx, ram);
                    }
                    // Masks for offset 92: 0xFFFEFFFF, 0xFFFDFFFF and 0xFFF3FFFF, each a negative
                    // upper half with 0xFFFF below, together clear bits 16-19. The 16-bit store
                    // that follows the 32-bit one then zeroes the low half of the same
                    // little-endian word. The order matters, because the wider store would
                    // otherwise overwrite the narrower one.
                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 92)));
                    ctx->SetS32(2, (s32)(-2) << 16);
                    ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    ctx->SetS32(4, (s32)(-3) << 16);
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) & (u64)ctx->GetU64(2)));
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(4) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    ctx->SetS32(2, (s32)(-13) << 16);
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) & (u64)ctx->GetU64(4)));
                    ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) & (u64)ctx->GetU64(2)));
                    ctx->SetS32(5, (s32)1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 92), ctx->GetU32(3));
                    ctx->SetU64(31, 3774060);
                    // sub_003ACDE8 is called on the new object with 1 before the flag words are
                    // changed further.
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(18) + 92), (ushort)ctx->GetU32(0));sub_003ACDE8(ctx, ram);
                    // Offset 92 gains bit 20 (16 << 16) and loses bit 21 (mask 0xFFDFFFFF). Offset
                    // 88 gains bits 16-30 (0x7FFF0000). Offset 0 loses bit 5 (-33 is 0xFFFFFFDF),
                    // and offset 96 is zeroed.
                    ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 92)));
                    ctx->SetS32(7, (s32)16 << 16);
                    ctx->SetS32(6, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 88)));
                    ctx->SetS32(2, (s32)(-33) << 16);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));
                    ctx->SetU64(5, (u64)((u64)ctx->GetU64(5) | (u64)ctx->GetU64(7)));
                    ctx->SetS32(3, (s32)32767 << 16);
                    ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    ctx->SetS32(7, (s32)(-33));
                    ctx->SetU64(6, (u64)((u64)ctx->GetU64(6) | (u64)ctx->GetU64(3)));
                    ctx->SetU64(5, (u64)((u64)ctx->GetU64(5) & (u64)ctx->GetU64(2)));
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(4) & (u64)ctx->GetU64(7)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 92), ctx->GetU32(5));
                    ctx->SetS32(3, (s32)(-2) << 16);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 88), ctx->GetU32(6));
                    // Merges the low 17 bits of the looked-up object's offset 88 into the new
                    // object's offset 88. Shifting left and then logically right by 15 keeps bits
                    // 0-16, and 0xFFFE0000 keeps bits 17-31 of the value just written. A source of
                    // 0x00012345 and a written 0x7FFF0000 give 0x7FFF2345.
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(6) & (u64)ctx->GetU64(3)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 96), ctx->GetU32(0));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 88)));
                    ctx->SetS32(2, (s32)((u32)ctx->GetU32(2) << 15));
                    ctx->SetS32(2, (s32)((u32)ctx->GetU32(2) >> 15));
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) | (u64)ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 88), ctx->GetU32(3));
                    // Shares the looked-up object's word at 12 with the new object. The shared
                    // target's counter is incremented before the new object's previous word-12
                    // target is decremented. If both are the same target with a count of 1, the
                    // count goes 2 then 1 and never reaches zero in between. The pointer is copied
                    // afterwards.
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
                    ctx->SetZ32(2, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(4) + (u64)((u64)0))));
                    ctx->SetS32(2, (s32)ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(2));
                    ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                    ctx->SetZ32(2, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)0))));
                    ctx->SetS32(2, (s32)ctx->GetS32(2) + -1);
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(2) & (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    bool bc48 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
if (bc48)
                    {
                        ctx->SetZ32(6, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)4))));
                        ctx->SetS32(2, (s32)83 << 16);
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                        ctx->SetU64(31, 3774212);
                        ctx->SetS32(6, (s32)ctx->GetS32(6) + 9);sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 12), ctx->GetU32(2));
                    // If the looked-up object has a word-72 object, the new object takes over its
                    // neighbours at 80 and 84 and that object goes through several calls.
                    // Otherwise only the links are copied and sub_00392D00 runs on the looked-up
                    // object.
                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 72)));
                    bool bc49 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
if (!bc49)
                    {
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 80), ctx->GetU32(2));
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 84)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 84), ctx->GetU32(3));
                        // Calls through the word-72 object's table entry at 32/36, with the signed
                        // adjustment at 32 and the target at 36. Its result, the looked-up object
                        // plus 12, and the new object then go to sub_003A26B0.
                        ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 72)));
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)8))));
                        ctx->SetS32(4, (s32)(short)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)32))));
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)36))));
                        uint c50 = ctx->GetU32(2);
                        ctx->SetU64(31, 3774272);
                        ctx->SetS32(4, (s32)ctx->GetS32(5) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(c50, ctx, ram);
                        ctx->SetU64(4, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(22) + (u64)ctx->GetU64(0)));ctx->SetU64(31, 3774288);
                        ctx->SetU64(6, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));sub_003A26B0(ctx, ram);
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 72)));
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
                        // sub_00394420 receives the word at offset 76 of the word-72 object plus
                        // 36, together with the looked-up object.
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)76))));ctx->SetU64(31, 3774308);
                        ctx->SetS32(4, (s32)ctx->GetS32(4) + 36);sub_00394420(ctx, ram);
                        // Completes the hand-over of the neighbour links. A previous neighbour at
                        // 80 has its 84 link pointed at the new object, and a next neighbour at 84
                        // has its 80 link pointed at it; each is done only when that neighbour is
                        // nonzero.
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80)));
                        bool bc51 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(0)));
if (!bc51)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 84), ctx->GetU32(18));
                        }
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 84)));
                        bool bc52 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(0)));
if (!bc52)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 80), ctx->GetU32(18));
                        }
                        // Calls through the looked-up object's own table entry at 8/12 with
                        // 5142328, 5142392 and 729 as the remaining arguments. Registers 16 and 17
                        // keep the first two for the next indirect call.
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
                        ctx->SetS32(16, (s32)ctx->GetS32(23) + 30520);
                        ctx->SetS32(17, (s32)ctx->GetS32(30) + 30584);
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                        ctx->SetS32(4, (s32)(short)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)8))));
                        ctx->SetU64(6, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)12))));
                        ctx->SetS32(7, (s32)729);
                        uint c53 = ctx->GetU32(2);
                        ctx->SetU64(31, 3774372);
                        ctx->SetS32(4, (s32)ctx->GetS32(19) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(c53, ctx, ram);
                        // Arguments for sub_00393C88. Stack slots 0, 8, 16 and 24 get the new
                        // object plus 40, plus 16, then 0 and 0. Register 4 is word 76 of the new
                        // object's word-72 object plus 36, and register 5 is the new object.
                        // Registers 7 to 11 are 0, the object plus 12, its word 72, 1 and -1, and
                        // FPU register 12 is zero.
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72)));
                        ctx->SetS32(3, (s32)ctx->GetS32(18) + 40);
                        ctx->SetS32(6, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 88)));
                        ctx->SetS32(5, (s32)ctx->GetS32(18) + 16);
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)76))));
                        ctx->SetU64(8, (u64)((u64)ctx->GetU64(20) + (u64)ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
                        // Register 6 is the low 17 bits of offset 88, sign-extended by shifting
                        // left 15 and then arithmetically right 15. For example, 0x1FFFF becomes
                        // -1 while 0x0FFFF stays 65535.
                        ctx->SetS32(6, (s32)((u32)ctx->GetU32(6) << 15));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(5));
                        ctx->SetS32(4, (s32)ctx->GetS32(4) + 36);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(0));
                        ctx->SetS32(11, (s32)(-1));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(0));
                        ctx->SetS32(6, (s32)((s32)ctx->GetU32(6) >> 15));
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));
                        ctx->SetS32(9, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72)));
                        ctx->SetU64(7, (u64)((u64)ctx->GetU64(0) + (u64)ctx->GetU64(0)));ctx->SetU64(31, 3774452);
                        ctx->SetS32(10, (s32)1);sub_00393C88(ctx, ram);
                        // Sets bit 4 of the looked-up object's first word, then calls through the
                        // word-72 object's table entry at 16/20 with 742 as the fourth argument.
                        // After the call, the looked-up object's word 72 is cleared.
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                        ctx->SetU64(6, (u64)((u64)ctx->GetU64(17) + (u64)ctx->GetU64(0)));
                        ctx->SetS32(7, (s32)742);
                        ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) | (u64)(s64)(s32)((u64)16)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0), ctx->GetU32(3));
                        ctx->SetS32(8, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72)));
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(8) + (u64)((u64)8))));
                        ctx->SetS32(4, (s32)(short)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)16))));
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)20))));
                        uint c54 = ctx->GetU32(3);
                        ctx->SetU64(31, 3774500);
                        ctx->SetS32(4, (s32)ctx->GetS32(8) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(c54, ctx, ram);
                        // The flag is always 1, so this path skips the link copying in the else
                        // branch and goes straight to the label.
                        int returnAddress55 = 1;
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 72), ctx->GetU32(0));
                        if (returnAddress55 != 0)
                        {
                            goto L_003992b0;
                        }
                    }
                    else
                    {
                        // No word-72 object. The new object takes the 80/84 links, sub_00392D00
                        // runs on the looked-up object, and any neighbours are pointed at the new
                        // object.
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)));
                    }
                    ctx->SetU64(4, (u64)((u64)ctx->GetU64(19) + (u64)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 80), ctx->GetU32(3));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 84)));
                    ctx->SetU64(31, 3774528);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 84), ctx->GetU32(2));sub_00392D00(ctx, ram);
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80)));
                    bool bc56 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
if (!bc56)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 84), ctx->GetU32(18));
                    }
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 84)));
                    bool bc57 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
if (!bc57)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 80), ctx->GetU32(18));
                    }
L_003992b0:
                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(18) + (u64)((u64)8))));
                    ctx->SetS32(5, (s32)ctx->GetS32(23) + 30520);
                    ctx->SetS32(6, (s32)ctx->GetS32(30) + 30584);
                    ctx->SetS32(7, (s32)759);
                    ctx->SetS32(4, (s32)(short)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)8))));
                    ctx->SetU64(17, (u64)((u64)ctx->GetU64(18) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)12))));
                    uint c58 = ctx->GetU32(2);
                    ctx->SetU64(31, 3774588);
                    ctx->SetS32(4, (s32)ctx->GetS32(18) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(c58, ctx, ram);
                    // Sets the field in bits 18-23 of the looked-up object's first word to 1. The
                    // mask 0xFF03FFFF clears those bits, and 4 << 16 sets bit 18.
                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                    ctx->SetS32(2, (s32)(-253) << 16);
                    ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                    ctx->SetS32(4, (s32)4 << 16);
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) & (u64)ctx->GetU64(2)));
                    ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) | (u64)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0), ctx->GetU32(3));
                    // The record held in slot 80 since the search goes to sub_00399E38 and, when
                    // that returns zero, to sub_00399E48. Register 2 then reloads the first word
                    // of the object in register 17.
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    bool bc59 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)0)));
if (!bc59)
                    {
                        ctx->SetU64(31, 3774636);
                        sub_00399E38(ctx, ram);
                        bool bc60 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
if (!bc60)
                        {
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
                        }
                        else
                        {
                            ctx->SetU64(31, 3774652);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));sub_00399E48(ctx, ram);
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
                    }
                }
                // Header update on whichever object register 17 holds. 0x01FFFFFF keeps bits 0-24,
                // 637534208 (0x26000000) sets bits 25, 26 and 29, and 16 sets bit 4, so the top
                // seven bits become 19. For example, 0x18000000 becomes 0x26000010. Offset 76 is
                // zeroed.
                ctx->SetS32(3, (s32)511 << 16);
                ctx->SetU64(3, (u64)((u64)ctx->GetU64(3) | (u64)(s64)(s32)((u32)(ushort)65535UL)));
                ctx->SetS32(4, (s32)637534208);
                ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) & (u64)ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 76), ctx->GetU32(0));
                ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)ctx->GetU64(4)));
                ctx->SetU64(2, (u64)((u64)ctx->GetU64(2) | (u64)(s64)(s32)((u64)16)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0), ctx->GetU32(2));
                // Second search of the list at the first argument, now for a record whose word at
                // 8 equals register 17. Slot 112 walks the nodes, slot 128 is cleared on each
                // step, and slot 48 ends as the matching node or zero.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetU32(0));
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                bool bc61 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(2));
if (!bc61)
                {
                    bool bc63;
                    do
                    {
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112)));
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0)));
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(2) + (u64)((u64)8))));
                        bool bc62 = (bool)(((u64)ctx->GetU64(3) == (u64)ctx->GetU64(17)));
                        if (bc62)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(4));
                            goto L_00399540;
                        }
                        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetU32(0));
                        bc63 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(2));
                    }
                    while (!bc63);
                }
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(0));
L_00399540:
                ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                bool bc64 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(0));
if (bc64)
                {
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                    bool bc65 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
                    ctx->SetS32(2, (s32)83 << 16);
if (bc65)
                    {
                        goto L_003993c4;
                    }
                    // Not found, but slot 32 holds a handle. A 16-byte record is requested from
                    // sub_003AD6B8 with the word at 5413144, and register 18 keeps 5439488 for the
                    // second request.
                    ctx->SetS32(5, (s32)16);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3774784);
                    ctx->SetU64(18, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));sub_003AD6B8(ctx, ram);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                    ctx->SetU64(16, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    bool bc66 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    // The handle is copied to slot 96 and given to sub_00399D88. The record gets 0
                    // at offset 0 and the handle at 4, with sub_00399D88 called again, then
                    // register 17 at 8 and 0 at 12. Afterwards the slot-96 copy goes through
                    // sub_00399D98 and, when that returns zero, sub_00399DA8.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(4));
if (!bc66)
                    {
                        ctx->SetU64(31, 3774808);
                        sub_00399D88(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(0));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                    bool bc67 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(4));
if (!bc67)
                    {
                        ctx->SetU64(31, 3774832);
                        sub_00399D88(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)8)), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)12)), ctx->GetU32(0));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                    bool bc68 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (!bc68)
                    {
                        ctx->SetU64(31, 3774860);
                        sub_00399D98(ctx, ram);
                        bool bc69 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
if (bc69)
                        {
                            ctx->SetU64(31, 3774876);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));sub_00399DA8(ctx, ram);
                        }
                    }
                    bool bc70 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                    // Slot 80 holds the record while an 8-byte node is requested. sub_00399E28 is
                    // applied to the record after it is placed in slot 80 and again after it is
                    // stored in the node.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(16));
if (!bc70)
                    {
                        ctx->SetU64(31, 3774892);
                        ctx->SetU64(4, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));sub_00399E28(ctx, ram);
                    }
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294940952u)));
                    ctx->SetU64(31, 3774904);
                    ctx->SetS32(5, (s32)8);sub_003AD6B8(ctx, ram);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    ctx->SetU64(16, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    bool bc71 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
if (!bc71)
                    {
                        ctx->SetU64(31, 3774928);
                        sub_00399E28(ctx, ram);
                    }
                    // Pushes the node at the front: its next pointer is zeroed, set to the current
                    // head, and the head word at the first argument is set to the node. The
                    // slot-80 copy of the record then goes through sub_00399E38, and sub_00399E48
                    // when that returns zero. Register 4 reloads slot 32 for the final step.
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(0));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 0), ctx->GetU32(16));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    bool bc72 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (bc72)
                    {
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                        goto L_003993c8;
                    }
                    ctx->SetU64(31, 3774964);
                    sub_00399E38(ctx, ram);
                    bool bc73 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (!bc73)
                    {
                        goto L_003993c8;
                    }
                    ctx->SetU64(31, 3774980);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));sub_00399E48(ctx, ram);
                    int returnAddress74 = 1;
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                    if (returnAddress74 != 0)
                    {
                        goto L_003993c8;
                    }
                }
                // Found: the node is unlinked as in the replacement block, either from the head or
                // through its predecessor. Its record goes through sub_00399E38/sub_00399E48, and
                // the node goes to sub_003AD7F8 with 8.
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                bool bc76 = (bool)(((u64)ctx->GetU64(16) == (u64)ctx->GetU64(2)));
                ctx->SetU64(3, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
if (bc76)
                {
                    bool bc77 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)0)));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (bc77)
                    {
                        goto L_00399760;
                    }
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));
                    bool bc78 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    ctx->SetS32(18, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4))));
if (!bc78)
                    {
                        ctx->SetU64(31, 3775028);
                        sub_00399E38(ctx, ram);
                        bool bc79 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                        ctx->SetS32(2, (s32)83 << 16);
if (!bc79)
                        {
                            goto L_003997c4;
                        }
                        ctx->SetU64(31, 3775044);
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));sub_00399E48(ctx, ram);
                    }
                    ctx->SetS32(2, (s32)83 << 16);
L_003997c4:
                    ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3775064);
                    ctx->SetS32(6, (s32)8);sub_003AD7F8(ctx, ram);
                    int returnAddress80 = 1;
                    // The head word is set from register 18, which holds the removed node's next
                    // pointer read before sub_003AD7F8. The flag is always 1, so control then
                    // reloads slot 32 for the insertion test.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 0), ctx->GetU32(18));
                    if (returnAddress80 != 0)
                    {
                        goto L_003997b0;
                    }
                }
                bool bc81 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
                if (bc81)
                {
                    ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                }
                else
                {
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                    bool bc82 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(16)));
                    if (bc82)
                    {
                        ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                    }
                    else
                    {
                        ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                        while (true)
                        {
                            bool bc83 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)0)));
                            if (bc83)
                            {
                                ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                                goto L_00399850;
                            }
                            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                            bool bc84 = (bool)(((u64)ctx->GetU64(2) == (u64)ctx->GetU64(5)));
                            if (bc84)
                            {
                                break;
                            }
                            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                        }
                        ctx->SetS32(16, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(3) + (u64)((u64)4))));
                    }
                }
L_00399850:
                bool bc85 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)0)));
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (bc85)
                {
                    goto L_00399760;
                }
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4))));
                bool bc86 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
if (!bc86)
                {
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));
                    bool bc87 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    ctx->SetS32(2, (s32)83 << 16);
if (!bc87)
                    {
                        ctx->SetU64(31, 3775168);
                        sub_00399E38(ctx, ram);
                        bool bc88 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                        ctx->SetS32(2, (s32)83 << 16);
if (bc88)
                        {
                            ctx->SetU64(31, 3775184);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)0))));sub_00399E48(ctx, ram);
                            ctx->SetS32(2, (s32)83 << 16);
                        }
                    }
                    ctx->SetU64(5, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3775204);
                    ctx->SetS32(6, (s32)8);sub_003AD7F8(ctx, ram);
                }
L_003997b0:
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
// Register 2 holds the slot-32 handle on every path here. When it is nonzero, a record and node
// for register 17 are built and pushed at the front exactly as in the not-found case above.
L_00399760:
                bool bc89 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                ctx->SetS32(2, (s32)83 << 16);
if (!bc89)
                {
                    ctx->SetS32(5, (s32)16);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3775232);
                    ctx->SetU64(18, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));sub_003AD6B8(ctx, ram);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                    ctx->SetU64(16, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    bool bc90 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(4));
if (!bc90)
                    {
                        ctx->SetU64(31, 3775256);
                        sub_00399D88(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(0));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                    bool bc91 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(4));
if (!bc91)
                    {
                        ctx->SetU64(31, 3775280);
                        sub_00399D88(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)8)), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)12)), ctx->GetU32(0));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                    bool bc92 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (!bc92)
                    {
                        ctx->SetU64(31, 3775308);
                        sub_00399D98(ctx, ram);
                        bool bc93 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)ctx->GetU64(0))));
if (bc93)
                        {
                            ctx->SetU64(31, 3775324);
                            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));sub_00399DA8(ctx, ram);
                        }
                    }
                    bool bc94 = (bool)(((u64)ctx->GetU64(16) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(16));
if (!bc94)
                    {
                        ctx->SetU64(31, 3775340);
                        ctx->SetU64(4, (u64)((u64)ctx->GetU64(16) + (u64)ctx->GetU64(0)));sub_00399E28(ctx, ram);
                    }
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294940952u)));
                    ctx->SetU64(31, 3775352);
                    ctx->SetS32(5, (s32)8);sub_003AD6B8(ctx, ram);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    ctx->SetU64(16, (u64)((u64)ctx->GetU64(2) + (u64)ctx->GetU64(0)));
                    bool bc95 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
if (!bc95)
                    {
                        ctx->SetU64(31, 3775376);
                        sub_00399E28(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(0));
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                    Ps2Memory.Write32(ctx, ram, (u32)((u64)ctx->GetU64(16) + (u64)((u64)4)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 0), ctx->GetU32(16));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                    bool bc96 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)ctx->GetU64(0))));
if (bc96)
                    {
                        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                        goto L_003993c8;
                    }
                    ctx->SetU64(31, 3775412);
                    sub_00399E38(ctx, ram);
                    bool bc97 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
if (!bc97)
                    {
                        goto L_003993c8;
                    }
                    ctx->SetU64(31, 3775428);
                    ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));sub_00399E48(ctx, ram);
                }
L_003993c4:
                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
// Final handling of the slot-32 value: when nonzero it goes to sub_00399D98 and, if that returns
// zero, to sub_00399DA8. Register 2 is reloaded from slot 144 after the call because register 2
// carries the call's result.
L_003993c8:
                bool bc100 = (bool)(((u64)ctx->GetU64(4) == (u64)((u64)0)));
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
if (bc100)
                {
                    goto L_00399a40;
                }
                ctx->SetU64(31, 3775448);
                sub_00399D98(ctx, ram);
                bool bc101 = (bool)(((u64)ctx->GetU64(2) == (u64)((u64)0)));
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
if (!bc101)
                {
                    goto L_00399a40;
                }
                ctx->SetU64(31, 3775464);
                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));sub_00399DA8(ctx, ram);
            }
            // Reached when the range or bit-4 test failed, in which case the third argument is
            // loaded into register 2 for the exit path.
            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
        }
L_00399a40:
            ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            ctx->SetZ32(2, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)0))));
            ctx->SetS32(2, (s32)ctx->GetS32(2) + -1);
            ctx->SetU64(3, (u64)((u64)ctx->GetU64(2) & (u64)(s64)(s32)((u32)(ushort)65535UL)));
            bool bc102 = (bool)(((u64)ctx->GetU64(3) == (u64)((u64)ctx->GetU64(0))));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
if (bc102)
            {
                ctx->SetZ32(6, (u32)Ps2Memory.Read16(ctx, ram, (u32)((u64)ctx->GetU64(5) + (u64)((u64)4))));
                ctx->SetS32(2, (s32)83 << 16);
                ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 3775512);
                ctx->SetS32(6, (s32)ctx->GetS32(6) + 9);sub_003AD7F8(ctx, ram);
            }
            // Restores registers 16-23 and 30 as 128-bit values and register 31 as 64 bits from
            // the slots used on entry. Register 29 is then raised by 320 to drop the frame, so the
            // caller sees its own stack pointer again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 304)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 288)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 160)));
            ctx->SetS32(29, (s32)ctx->GetS32(29) + 320);
            // RuntimeDispatcher.OnReturn receives the restored register 31, the return position
            // the caller supplied.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));return;
    }
}
