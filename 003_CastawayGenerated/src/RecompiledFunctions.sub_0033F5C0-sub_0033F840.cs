/*
 * Three routines that run on an emulated PS2 CPU state, held in `CpuContext`, over a flat `ram`
 * buffer, following the MIPS register convention: register 29 is the stack pointer, 31 the return
 * address, 0 reads as zero, 4–6 carry arguments and 2 the result. Each routine returns at once
 * when `RuntimeDispatcher.CheckEntry` claims its address. Otherwise it builds a stack frame, saves
 * the callee-saved registers it uses as 128-bit values and restores them before handing control to
 * `RuntimeDispatcher.OnReturn`. `sub_0033F5C0` and `sub_0033F840` both start from the word stored
 * at 0x0050A6AC. Indirect calls share one pattern: an object's table pointer supplies a signed
 * halfword that is added to the object address to form argument 4, and the word after it holds the
 * target address.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0033F5C0 | PS2: 0x0033F5C0 - 0x0033F710 | Size: 336 bytes
    // Frame: 96 bytes | Saved regs: ra, s0-s4
    public static void sub_0033F5C0(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true, the method returns before the stack pointer moves, so
        // nothing below runs and no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0033F5C0, ctx, ram))
        {
            return;
        }

        // Reserves a 96-byte frame; the matching +0x60 before `OnReturn` must stay equal to it, or
        // the caller's stack pointer comes back shifted.
        ctx->SetS32(29, ctx->GetS32(29) + -96);

        // Base for the read below: 0x00510000 + 0xFFFFA6AC wraps in 32-bit arithmetic to
        // 0x0050A6AC.
        ctx->SetS32(2, unchecked(0x51 << 16));

        // Registers 16–20 are saved as full 128-bit values, each in its own 16-byte slot. Every
        // slot offset must match the reads near the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));

        // The return address is saved because every nested call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));

        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu)));

        // The list object keeps a begin cursor at +0 and an end cursor at +4, and the elements
        // between them are 4-byte pointers.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00u)));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x04u)));

        // Equal cursors mean an empty list, so the loop is skipped entirely. This test matters
        // because the loop reads its first element before checking anything.
        bool b = ctx->GetU64(3) == ctx->GetU64(2);

        // The caller's argument is kept in register 18 across all calls. It points to a [begin,
        // end] pair over 8-byte key/value entries that are searched below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        if (!b)
        {
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00u)));

            while (true)
            {
                bool c = ctx->GetU64(17) == ctx->GetU64(0);

                // The next cursor (current + 4) lives in saved register 20 because the calls
                // clobber register 3.
                ctx->SetS32(20, unchecked(ctx->GetS32(3) + 0x4));

                // Null elements skip all work and go straight to the advance step.
                if (!c)
                {
                    // Before each direct call, register 31 is loaded with the address that follows
                    // it. This is the value the callee passes to `OnReturn`.
                    ctx->SetU64(31, 0x33F608ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00250E90(ctx, ram);

                    // A zero result from `sub_00250E90` skips this element.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x33F618ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00250DE8(ctx, ram);

                        // The object returned by `sub_00250DE8` has its table at +0. The halfword
                        // at +0xA8 adjusts the object pointer passed as argument 4, and the word
                        // at +0xAC is the call target.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00u)));

                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA8u)));

                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xACu)));

                        uint d = ctx->GetU32(5);

                        ctx->SetU64(31, 0x33F62Cul);

                        ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));

                        RuntimeDispatcher.CallIndirect(d, ctx, ram);

                        // Adding −1 and then an unsigned compare with 7 accepts only results 1
                        // through 7. For example, 7 becomes 6 and passes, 8 becomes 7 and fails,
                        // and 0 wraps to a huge value and fails.
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));

                        ctx->SetU64(2, (ctx->GetU64(2) < 0x7ul ? 1UL : 0UL));

                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x33F644ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00250DE0(ctx, ram);

                            // The result of `sub_00250DE0` becomes the search key in register 5.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00u)));

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x04u)));

                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                // An empty table yields 0, which is treated as not found.
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                // Register 4 holds the end cursor for the scan.
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00u)));

                                while (true)
                                {
                                    // Compares the key with the entry's first word. On a match,
                                    // register 2 is left holding that entry's address.
                                    bool e = ctx->GetU64(5) == ctx->GetU64(2);

                                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));

                                    if (e)
                                    {
                                        break;
                                    }

                                    // Entries are 8 bytes apart, and reaching end yields 0. With
                                    // begin B and end B+16, the scan checks B and B+8, then stops
                                    // with 0.
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 0x8));

                                    if (ctx->GetU64(3) == ctx->GetU64(4))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        break;
                                    }

                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00u)));
                                }
                            }

                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // A found entry contributes its second word, at +4, as the value.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u)));
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }

                            // A new object is made only when no entry matched or the matched value
                            // is 0.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x33F698ul);
                                // `sub_003C03B0` is called with 0x200, and its result goes to
                                // `sub_00131AB8`. That call's result is kept in register 16 as the
                                // new object.
                                ctx->SetS32(4, 0x200);
                                sub_003C03B0(ctx, ram);

                                ctx->SetU64(31, 0x33F6A0ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00131AB8(ctx, ram);

                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

                                // Calls slot +0x10/+0x14 of the new object's table, found at
                                // +0x1FC. The arguments are the word at +0xBC of the object that
                                // the element holds at +0x0C, and zero.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1FCu)));

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0Cu)));

                                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u)));

                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xBCu)));

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u)));

                                uint f = ctx->GetU32(2);

                                ctx->SetU64(31, 0x33F6C4ul);

                                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));

                                RuntimeDispatcher.CallIndirect(f, ctx, ram);

                                // The key is fetched again because register 2 was overwritten by
                                // the indirect call.
                                ctx->SetU64(31, 0x33F6CCul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00250DE0(ctx, ram);

                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));

                                ctx->SetU64(31, 0x33F6DCul);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // Passes the table (argument 4), the key (5) and the new object
                                // (6) to `sub_0033F478`.
                                sub_0033F478(ctx, ram);
                            }
                        }
                    }
                }

                // The end cursor is reread on every pass, so any change the calls make to the
                // list's end is seen here.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x04u)));

                ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));

                // The loop stops only when the cursor exactly equals end.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    break;
                }

                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00u)));
            }
        }

        // Restores the saved registers from the same offsets used at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 0x60));

        // Hands the restored return address to the dispatcher after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0033F710 | PS2: 0x0033F710 - 0x0033F840 | Size: 304 bytes
    // Frame: 112 bytes | Saved regs: ra, s0-s5
    public static void sub_0033F710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033F710, ctx, ram))
        {
            return;
        }

        // 112-byte frame for registers 16–21 and the return address.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));

        // Register 18 holds argument 4 (the first object) and register 19 holds argument 5 (the
        // second object).
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));

        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));

        // If the word at +0x30 of the first object is nonzero, register 20 takes that word's +0x18
        // field. Otherwise it keeps the 0 set just before.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x30u)));

        bool b = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x18u)));
        }

        // The second object's word at +0x60 supplies a table whose slot is at +0xE0/+0xE4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x60u)));

        // Register 17 is the first object + 4, used later for `sub_004040D0`. Register 16 is the
        // word at the first object + 0x1C.
        ctx->SetS32(17, unchecked(ctx->GetS32(18) + 0x4));

        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x18u)));

        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));

        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xE0u)));

        // Register 21 is the loop index, starting at 0.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xE4u)));

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

        uint c = ctx->GetU32(2);

        ctx->SetU64(31, 0x33F770ul);

        ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));

        // The slot is called with argument 5 set to register 16 and argument 6 set to register 20.
        RuntimeDispatcher.CallIndirect(c, ctx, ram);

        // From here, register 18 holds the word at the first object's +0 instead of the first
        // object itself. All later table calls go through it.
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00u)));

        ctx->SetS32(5, 0x1);

        ctx->SetU64(31, 0x33F780ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Calls `sub_0033C050` with that object and 1.
        sub_0033C050(ctx, ram);

        // Repeats the +0xE0/+0xE4 call with the same arguments. The values are reloaded because
        // the calls above clobber the argument registers.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x60u)));

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));

        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xE0u)));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xE4u)));

        uint d = ctx->GetU32(2);

        ctx->SetU64(31, 0x33F79Cul);

        ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));

        RuntimeDispatcher.CallIndirect(d, ctx, ram);

        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

        ctx->SetU64(31, 0x33F7A8ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // `sub_004040D0` receives the first object + 4 and the second object.
        sub_004040D0(ctx, ram);

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1FCu)));

        while (true)
        {
            // Slot +0x98/+0x9C returns a count. It is called again on every pass, so the bound can
            // change while the loop runs.
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x98u)));

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x9Cu)));

            uint i = ctx->GetU32(2);

            ctx->SetU64(31, 0x33F808ul);

            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));

            RuntimeDispatcher.CallIndirect(i, ctx, ram);

            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // Argument 5 takes the index before the increment. The unsigned test ends the loop
            // once the index reaches the count. With a count of 2, indices 0 and 1 run, then 2 < 2
            // fails.
            ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(2) ? 1UL : 0UL));

            bool j = !(ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(21, unchecked(ctx->GetS32(21) + 0x1));

            if (!j)
            {
                break;
            }

            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1FCu)));

            // Slot +0x40/+0x44 is called with the current index in argument 5.
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40u)));

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x44u)));

            uint f = ctx->GetU32(2);

            ctx->SetU64(31, 0x33F7C4ul);

            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));

            RuntimeDispatcher.CallIndirect(f, ctx, ram);

            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1FCu)));

            // Its result is passed to slot +0x78/+0x7C.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u)));

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu)));

            uint g = ctx->GetU32(2);

            ctx->SetU64(31, 0x33F7DCul);

            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));

            RuntimeDispatcher.CallIndirect(g, ctx, ram);

            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));

            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

            // A zero result is skipped. Otherwise, `sub_0017FB18` gets that result, the second
            // object and zero.
            bool h = ctx->GetU64(2) == ctx->GetU64(0);

            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

            if (!h)
            {
                ctx->SetU64(31, 0x33F7F4ul);
                sub_0017FB18(ctx, ram);
            }

            // The table pointer is reloaded for the next count call.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1FCu)));
        }

        // Restores the registers in the same layout they were saved in.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 0x70));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0033F840 | PS2: 0x0033F840
    // Frame: 112 bytes | Saved regs: ra, s0-s4
    public static void sub_0033F840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033F840, ctx, ram))
        {
            return;
        }

        // Reserves 112 bytes. The word at sp+0 is scratch space, so the return address sits at
        // +0x10.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));

        // Argument 5 is an index kept in register 20. Register 19 becomes argument 4 + index × 4.
        // For example, index 3 gives argument 4 + 12.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));

        ctx->SetS32(17, unchecked((int)(uint)ctx->GetU32(20) << 2));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));

        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));

        ctx->SetS32(19, unchecked(ctx->GetS32(18) + ctx->GetS32(17)));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));

        // Register 16 takes the slot's current occupant, and 0 means the slot is empty.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00u)));

        bool b = ctx->GetU64(16) == ctx->GetU64(0);

        // The 0x00510000 base is set here and set again after the branch, because the calls inside
        // it overwrite register 2.
        ctx->SetS32(2, unchecked(0x51 << 16));

        if (!b)
        {
            // An occupant is handled first: `sub_00403270` is called with occupant + 4 and 2, then
            // `sub_003C0480` is called with the occupant.
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + 0x4));

            ctx->SetU64(31, 0x33F884ul);

            ctx->SetS32(5, 0x2);
            sub_00403270(ctx, ram);

            ctx->SetU64(31, 0x33F88Cul);

            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);

            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));

            // Clears the slot and the word 0x18 bytes past it, so both hold 0 before any new value
            // is stored.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00u, ctx->GetU32(0));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x18u, ctx->GetU32(0));

            ctx->SetS32(2, unchecked(0x51 << 16));
        }

        ctx->SetU64(31, 0x33F8A4ul);

        // Passes the word at 0x0050A6AC to `sub_00251AE8`, and the result is kept in register 16.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu)));
        sub_00251AE8(ctx, ram);

        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

        // 0xFFFF << 16 sign-extends in 64 bits, and OR-ing 0xFFFF then gives all ones, so argument
        // 5 is −1.
        ctx->SetS32(5, unchecked(0xFFFF << 16));

        ctx->SetS32(6, unchecked(ctx->GetS32(16) + 0x10));

        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);

        // The sub-object address (result + 0x10) is spilled to sp+0 and read back after the call,
        // since the callee may change register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU32(6));

        // Calls slot +0x10/+0x14 of the sub-object's table with arguments −1 and the sub-object.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10u)));

        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u)));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u)));

        uint c = ctx->GetU32(2);

        ctx->SetU64(31, 0x33F8CCul);

        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));

        RuntimeDispatcher.CallIndirect(c, ctx, ram);

        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u)));

        // index × 8 selects an entry in the 8-byte array that starts at the word at result + 0.
        // Register 16 takes the entry's second word. For example, index 3 reads start + 28.
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(20) << 3));

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00u)));

        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00u)));

        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));

        // A second slot, +0x18/+0x1C, of the same sub-object's table is called.
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x18u)));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1Cu)));

        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u)));

        uint d = ctx->GetU32(2);

        ctx->SetU64(31, 0x33F8F4ul);

        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));

        RuntimeDispatcher.CallIndirect(d, ctx, ram);

        ctx->SetU64(31, 0x33F8FCul);

        // `sub_003C03B0` is called with 0xD0, and the result is kept in register 17. The fields
        // written below reach no further than +0xCC.
        ctx->SetS32(4, 0xD0);
        sub_003C03B0(ctx, ram);

        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

        // The new object's first word is the entry value read above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00u, ctx->GetU32(16));

        ctx->SetU64(31, 0x33F90Cul);

        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 0x4));
        sub_003ED128(ctx, ram);

        ctx->SetS32(3, unchecked(0x52 << 16));

        ctx->SetS32(2, unchecked(ctx->GetS32(17) + 0xB4));

        // Copies the three words at 0x00525700, +4 and +8 to +0xB4, +0xB8 and +0xBC through FPU
        // registers, keeping their order.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x5700u));

        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 0x5700));

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xB4u, ctx->GetFpuBits(2));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(1));

        // Zeroes +0xC0 through +0xCC before the optional call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC0u, ctx->GetU32(0));

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00u)));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC4u, ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC8u, ctx->GetU32(0));

        // `sub_00350120` runs on the new object only when its first word is nonzero.
        bool e = ctx->GetU64(2) == ctx->GetU64(0);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xCCu, ctx->GetU32(0));

        if (!e)
        {
            ctx->SetU64(31, 0x33F950ul);

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00350120(ctx, ram);
        }

        // The index overwrites the zero at +0xC8, so that zero is in place only while
        // `sub_00350120` runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC8u, ctx->GetU32(20));

        // The new object is stored in the slot as the last step, after all of its fields are set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00u, ctx->GetU32(17));

        // Restores registers, with the return address read from +0x10 to match where it was saved.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 0x70));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
