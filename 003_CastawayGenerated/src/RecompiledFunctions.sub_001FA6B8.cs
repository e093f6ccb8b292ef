/*
 * Translated guest routine that walks a list of 32-bit element pointers held between the words at
 * offsets 4 and 8 of the object passed in register 4, runs a chain of table-dispatched checks on
 * each element, then hands the object to sub_001F9370. Each element call reads a function pointer
 * and a signed 16-bit adjustment from the table whose address sits at the element's offset 4, adds
 * the adjustment to the element pointer, and passes that as register 4. Elements that pass both
 * status checks build a record on the stack, call sub_002139D8 with it, and then either run
 * further table calls on the resulting object or fall back to sub_001E0E90, sub_001E0E98 and
 * sub_00222A48. Registers 16–23, 30 and 31 are saved in a 240-byte frame and restored before
 * OnReturn, and a 16-bit element index lives in the stack slot at offset 68 across all calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001FA6B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body is skipped
        // entirely, before any frame is allocated.
        if (RuntimeDispatcher.CheckEntry(0x001FA6B8, ctx, ram))
        {
            return;
        }

        // Register 29 is the guest stack pointer; the 240-byte frame holds the saved registers at
        // offsets 80–224 and scratch data at 0–68.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        ctx->SetS32(5, -825098240);
        // Adding register 0, which reads as zero, makes this a plain copy: the incoming object
        // pointer is kept in register 22 for the whole routine.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        // The large unsigned constant wraps in 32-bit addition, so this reads a word located below
        // the base address set in register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        ctx->SetU64(5, ctx->GetU64(5) | 26899ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        // Register 31 is saved before being overwritten, because each call below loads it with the
        // guest return address first.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(31, 2074368ul);
        // The stack word at offset 68 is the element index; it starts at zero and is passed to the
        // slot-152 table call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
        sub_00221328(ctx, ram);
        // The result of sub_00221328 is kept at offset 64 and checked for zero later, for every
        // element.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
        // Register 21 walks from the word at offset 4 to the word at offset 8; if they are already
        // equal the loop body never runs.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
        bool b = ctx->GetU64(21) == ctx->GetU64(2);
        // Register 23 holds the constant 1 that is written into several fields of the stack
        // record.
        ctx->SetS32(23, 1);
        if (!b)
        {
            bool b4;
            do
            {
                // Register 16 is the current element pointer, loaded from the list entry.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                uint t0 = ctx->GetU32(2);
                ctx->SetU64(31, 2074416ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // First table call, slot at offsets 32/36; a result of 2 skips the rest of the
                // work for this element.
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                ctx->SetS32(3, 2);
                bool b2 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                if (!b2)
                {
                    // The same slot is called a second time, with the table re-read from the
                    // element in case the first call changed it; a result of 3 skips the rest.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    uint t02 = ctx->GetU32(2);
                    ctx->SetU64(31, 2074448ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t02, ctx, ram);
                    ctx->SetS32(3, 3);
                    bool b3 = ctx->GetU64(2) == ctx->GetU64(3);
                    // Register 20 defaults to 1 and is replaced only when the pointer saved at
                    // offset 64 is non-zero.
                    ctx->SetS32(20, 1);
                    bool b7 = false;
                    if (!b3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
                        // Slot 152/156 receives the word at offset 20 of the walked object and the
                        // current index; its result, kept in register 18, is the target of the
                        // later calls.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 20));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
                        uint t03 = ctx->GetU32(2);
                        ctx->SetU64(31, 2074488ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t03, ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 2074508ul);
                        ctx->SetS32(6, 1);
                        // sub_00175800 is given the stack base with arguments 1 and 1, so it
                        // writes into the scratch bytes starting at offset 0.
                        sub_00175800(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                        // With no saved pointer, the scratch bytes keep what sub_00175800 wrote;
                        // otherwise they are replaced below.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                        }
                        else
                        {
                            // The unaligned left/right double-word pair loads the eight bytes at
                            // offsets 196–203 of the saved object and stores them at stack offsets
                            // 0–7.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 203);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 196);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                            ctx->SetU64(31, 2074544ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            // Register 20 takes the result of sub_00253EC0 on the saved object
                            // instead of the default 1.
                            sub_00253EC0(ctx, ram);
                            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                        }
                        // Register 17 points at the record at stack offset 16; the stores below
                        // are interleaved, so read them by final value only.
                        ctx->SetS32(17, ctx->GetS32(29) + 16);
                        ctx->SetS32(2, (-1 + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(23));
                        ctx->SetS32(16, ctx->GetS32(18) + 132);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
                        ctx->SetS32(5, (42 + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                        ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0));
                        // Once all stores finish, the record holds 1 at +0, the eight scratch
                        // bytes at +4, register 20 at +12, -1 at +16, and 1 at +20, +24 and +28.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(23));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(23));
                        ctx->SetU64(31, 2074636ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(23));
                        // sub_00215868 is called on the object at register 18 plus 132 with
                        // argument 42; the halfword it points to is kept in register 19.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 42);
                        ctx->SetU64(31, 2074656ul);
                        // sub_00215D90 then stores that halfword with its two low bits set; the
                        // second sub_00215D90 call below passes the unchanged value from register
                        // 19.
                        ctx->SetU64(6, ctx->GetU64(19) | 3ul);
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2074672ul);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        // sub_002139D8 receives the target object, the record and the scratch
                        // bytes; a non-zero result in register 16 selects the table calls below.
                        sub_002139D8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool b5 = ctx->GetU64(16) != ctx->GetU64(0);
                        if (b5)
                        {
                            // The target object's table address is read from its offset 80.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            // On a zero result, the record field at +20 is cleared and the same
                            // call is tried once more.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 2074704ul);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            // If the retry also returns zero, the table calls and the second
                            // sub_00215D90 call are skipped and control goes straight to the
                            // fallback block.
                            sub_002139D8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            b5 = ctx->GetU64(16) != ctx->GetU64(0);
                            ctx->SetS32(2, 5308416);
                            if (b5)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                            }
                        }
                        if (b5)
                        {
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // Slot 304/308 on the target gets the scratch bytes, register 20 and
                            // two zero arguments.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
                            uint t04 = ctx->GetU32(2);
                            ctx->SetU64(31, 2074752ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t04, ctx, ram);
                            // A zero result clears register 16, which routes this element to the
                            // fallback block after sub_00215D90 runs.
                            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            if (!b6)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
                                uint t05 = ctx->GetU32(3);
                                ctx->SetU64(31, 2074792ul);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(t05, ctx, ram);
                                // The table address is re-read before each call, since any of
                                // these calls may have changed offset 80 of the target.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
                                uint t06 = ctx->GetU32(3);
                                ctx->SetU64(31, 2074812ul);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(t06, ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            }
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 2074840ul);
                            ctx->SetS32(5, 42);
                            sub_00215D90(ctx, ram);
                            // Register 16 is still non-zero only when sub_002139D8 and the
                            // slot-304 call both succeeded; that case skips the fallback.
                            b7 = ctx->GetU64(16) != ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                            if (!b7)
                            {
                                ctx->SetS32(2, 5308416);
                            }
                        }
                        // Register 2 holds the same base used at entry, whichever branch got here,
                        // so both wrapped addresses resolve as before.
                        if (!b7)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 36));
                            ctx->SetU64(31, 2074872ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // sub_001E0E90's result plus the halfword at offset 36 of the object
                            // at the target's offset 232 is passed, with the same first argument,
                            // to sub_001E0E98.
                            sub_001E0E90(ctx, ram);
                            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(16));
                            ctx->SetU64(31, 2074884ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001E0E98(ctx, ram);
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                            ctx->SetU64(31, 2074904ul);
                            ctx->SetS32(6, 1);
                            // sub_00222A48 receives the global word read at entry, the halfword at
                            // the target's offset 192, and 1.
                            sub_00222A48(ctx, ram);
                        }
                    }

                    if (!b7)
                    {
                        // The fallback block overwrote register 3, so the index is reloaded before
                        // the shared loop tail.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                    }
                }

                // The index advances on every element, including those skipped by the result-2 or
                // result-3 checks.
                ctx->SetS32(21, ctx->GetS32(21) + 4);
                ctx->SetS32(2, ctx->GetS32(3) + 1);
                // Shifting left then arithmetically right by 16 keeps the index a signed 16-bit
                // value: 32767 plus 1 becomes -32768.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                // The end pointer is re-read each pass, so the element calls may change the end of
                // the list while it is being walked.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)16));
                b4 = ctx->GetU64(21) == ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
            } while (!b4);
        }

        ctx->SetU64(31, 2074944ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // After the walk, the object pointer is passed to sub_001F9370.
        sub_001F9370(ctx, ram);
        // Saved registers are reloaded from the same offsets used at entry before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control returns through the dispatcher to the guest address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
