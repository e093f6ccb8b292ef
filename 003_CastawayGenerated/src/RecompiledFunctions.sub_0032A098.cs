/*
 * Passes each non-zero pointer found in a set of slots to a handling call, then zeroes the slot.
 * The slots are fields of the object whose address arrives in register 4, plus global slots at
 * fixed addresses. The object address is copied into register 18 at entry, and every field access
 * goes through it. Registers 20 to 23 and 30 hold fixed base addresses for the global slots, so
 * the prologue saves them with the other preserved registers in a 160-byte stack frame. Work runs
 * in a fixed order: eleven slots handed to sub_004525B8, a query through sub_00411600, a 64-entry
 * table of linked lists, several pointer fields with their own call sequences, then a long run of
 * table-dispatched calls with 3 as second argument. Calls take arguments in registers 4 to 6 and
 * return in register 2, and the epilogue restores the frame and returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each method corresponds to a function
/// in the original MIPS code, translated to native C#.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only on emulated state: the register file in ctx and guest memory through ram. Its
    /// single input is register 4; its effects are the zeroed slots and whatever the callees do.
    /// </summary>
    public static unsafe void sub_0032A098(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is
        // skipped entirely, before any change to the stack pointer or to any register.
        if (RuntimeDispatcher.CheckEntry(0x32A098, ctx, ram)) return;
        // Lowers register 29, the stack pointer, by 0xa0 to open a 160-byte frame; the saves below
        // use offsets 0x0 to 0x9f inside it, and the exit adds 0xa0 back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        // Full 128-bit register contents are saved, 16 bytes each, at 0x10 through 0x90. Register
        // 18 is stored first because the next step overwrites it with the object address, so
        // reversing the two would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
        // Copies the object address from register 4 into register 18; adding register 0, which
        // MIPS holds at zero, makes this a plain move. Register 4 is rewritten for every call,
        // while callees preserve 18, so all later field accesses can use it.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(30));
        // Only the 64-bit return address in register 31 is saved here; the epilogue reloads it and
        // passes its low 32 bits to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // Field 0x180 is zeroed before any call below is made.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x180, ctx->GetU32(0));
        // Starts a chain of eleven pointer slots, in this order: 0x194, 0x198, 0x1a8, 0x1ac,
        // 0x1a0, 0x19c, 0x1a4, 0x1b0, 0x1b4, 0x1b8, 0x1bc. Both branches of each block preload the
        // next slot into register 4, so the test that follows works on that next slot.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x194));
        // A zero slot has nothing to pass on and already holds zero, so after the chain every one
        // of these slots is zero on either path.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x198));
        }
        else 
        {
            // Non-zero slot: its value is already in register 4, the first argument. The slot is
            // zeroed only after sub_004525B8 returns, and register 18 survives the call, so the
            // same base still addresses it.
            ctx->SetU64(31, 0x32A0E0);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x194, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x198));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a8));
        }
        else 
        {
            ctx->SetU64(31, 0x32A0F8);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x198, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a8));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1ac));
        }
        else 
        {
            ctx->SetU64(31, 0x32A110);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1a8, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1ac));
        }
        // The order is not by offset: 0x1a0 follows 0x1ac, and 0x19c follows 0x1a0. Moving a block
        // changes which value is passed to sub_004525B8 first.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a0));
        }
        else 
        {
            ctx->SetU64(31, 0x32A128);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1ac, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x19c));
        }
        else 
        {
            ctx->SetU64(31, 0x32A140);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1a0, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x19c));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a4));
        }
        else 
        {
            ctx->SetU64(31, 0x32A158);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x19c, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1a4));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b0));
        }
        else 
        {
            ctx->SetU64(31, 0x32A170);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1a4, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b4));
        }
        else 
        {
            ctx->SetU64(31, 0x32A188);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1b0, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b4));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b8));
        }
        else 
        {
            ctx->SetU64(31, 0x32A1A0);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1b4, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1b8));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1bc));
        }
        else 
        {
            ctx->SetU64(31, 0x32A1B8);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1b8, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1bc));
        }
        // Last slot of the chain. Instead of a preload, both paths set register 2 to 0x590000. The
        // taken path sets it again after the call, because register 2 carries return values and is
        // not preserved across calls.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 0x590000);
        }
        else 
        {
            ctx->SetS32(2, 0x590000);
            ctx->SetU64(31, 0x32A1D0);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1bc, ctx->GetU32(0));
            ctx->SetS32(2, 0x590000);
        }
        // Builds two arguments. Register 16 gets 0x590000 - 0x75c0 = 0x588A40, and register 5 gets
        // 0x50120000 | 0xe600 = 0x5012E600. The address goes into register 16 because that
        // register is preserved, so it is still available after sub_00411600 returns.
        ctx->SetS32(5, 0x50120000);
        ctx->SetS32(16, (int)(ctx->GetS32(2) + -0x75c0));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xe600L));
        ctx->SetU64(31, 0x32A1EC);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00411600 gets 0x588A40 and 0x5012E600; its result in register 2 decides whether
        // sub_0040DD78 runs.
        sub_00411600(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, 0x50120000);
        }
        else 
        {
            // Non-zero result: both arguments are rebuilt, since the first call need not preserve
            // registers 4 and 5, and a third argument of 1 goes in register 6.
            ctx->SetS32(5, 0x50120000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xe600L));
            ctx->SetU64(31, 0x32A204);
            ctx->SetS32(6, 0x1);
            sub_0040DD78(ctx, ram);
        }
        // Register 16 is reused for a global slot. 0x4A0000 + 0xFFFFADD8 wraps in 32-bit
        // arithmetic to 0x4A0000 - 0x5228 = 0x49ADD8, so both the read and the later clear address
        // 0x49ADD8.
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFADD8));
        // Same pattern as the slot chain: a non-zero value goes to sub_004525B8 and the global is
        // zeroed. Both paths then load field 0x1cc into register 16 for the next block.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1cc));
        }
        else 
        {
            ctx->SetU64(31, 0x32A21C);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFADD8, ctx->GetU32(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1cc));
        }
        // Base addresses for the global slots near the end. They stay valid across every call in
        // between because, by the MIPS convention, callees preserve 20 to 23 and 30; for the same
        // reason the prologue saved the caller's values.
        ctx->SetS32(20, 0x510000);
        ctx->SetS32(21, 0x490000);
        ctx->SetS32(22, 0x490000);
        ctx->SetS32(23, 0x490000);
        ctx->SetS32(30, 0x490000);
        // Field 0x1cc: when non-zero, its pointer goes through sub_003467F0 and sub_00346770
        // before anything else.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x32A248);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003467F0(ctx, ram);
            ctx->SetU64(31, 0x32A250);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00346770(ctx, ram);
            // The field is read again rather than reusing register 16, so the table walk uses
            // whatever value the field holds after the two calls.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1cc));
            // Zero on the re-read: only the clear remains to be done.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1cc, ctx->GetU32(0));
            }
            else 
            {
                ctx->SetU64(31, 0x32A264);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Two more calls with the table pointer before its entries are walked.
                sub_00314558(ctx, ram);
                ctx->SetU64(31, 0x32A26C);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00346770(ctx, ram);
                // The index in register 3 starts at 0. Register 2 holds index * 4, the byte offset
                // of a 32-bit entry in a 64-entry table that starts at the pointer.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                bool more;
                do
                {
                    // The entry address is the table pointer plus index * 4; for example, index 5
                    // gives the pointer + 20.
                    ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool empty = ctx->GetU64(16) == ctx->GetU64(0);
                    // The next index is kept in register 17, a preserved register, so it survives
                    // the calls in the inner loop.
                    ctx->SetS32(17, (int)(ctx->GetS32(3) + 0x1));
                    if (!empty)
                    {
                        // Non-empty entry: it is zeroed first, then the list it heads is walked.
                        // Each node's first word links to the next node.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        bool next;
                        do
                        {
                            ctx->SetU64(31, 0x32A298);
                            // The link is read before the node goes to sub_003C0480, so the walk
                            // does not depend on the node's contents after that call. A zero link
                            // ends the list.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_003C0480(ctx, ram);
                            next = ctx->GetU64(16) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        } while (next);
                    }
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                    // The loop continues while the new index is below 64, so indices 0 to 63 are
                    // visited. When index 63 is done, the new index 64 makes the comparison give 0
                    // in register 2, and the loop ends.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 64 ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    // The next byte offset is formed after the test; the loop top adds it to the
                    // table base.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 0x2));
                } while (more);
                // After all 64 entries are handled, the table pointer itself goes to sub_003C0480
                // and field 0x1cc is zeroed.
                ctx->SetU64(31, 0x32A2C0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1cc, ctx->GetU32(0));
            }
        }
        // Field 0x1c8: when non-zero, it is queried twice through sub_00349648, with a second
        // argument of 0 and then 1. Each answer decides whether sub_004639D0 runs with the same
        // selector.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x32A2D8);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00349648(ctx, ram);
            // Register 3 stays 0 when sub_00349648 returns non-zero. Only a zero return reads the
            // word at offset 0x38 of the object, and sub_004639D0 runs only if that word is
            // non-zero.
            bool found = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!found)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x38));
            }
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // Both paths read field 0x1c8 again into register 16, so the second query uses the
                // value as it stands after the calls.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
            }
            else 
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
                ctx->SetU64(31, 0x32A2F8);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004639D0(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
            }
            // The second query uses selector 1 and, on a zero result, the word at offset 0x7c.
            ctx->SetS32(5, 0x1);
            ctx->SetU64(31, 0x32A308);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00349648(ctx, ram);
            found = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!found)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
            }
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
                ctx->SetU64(31, 0x32A328);
                ctx->SetS32(5, 0x1);
                sub_004639D0(ctx, ram);
            }
            // sub_00463978 runs unconditionally on the current field value. The field is then read
            // once more and, if still non-zero, passed to sub_00463950 with 3 before the clear.
            ctx->SetU64(31, 0x32A330);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
            sub_00463978(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c8));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1c8, ctx->GetU32(0));
            }
            else 
            {
                ctx->SetU64(31, 0x32A344);
                ctx->SetS32(5, 0x3);
                sub_00463950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1c8, ctx->GetU32(0));
            }
        }
        // Field 0x1c4 drives the first table dispatch. The pattern used from here on: read the
        // object's table pointer at a per-slot offset (0x4a8 here); read a signed 16-bit
        // adjustment at table + 8 and a code address at table + 12; pass object + adjustment in
        // register 4 and 3 in register 5; call through RuntimeDispatcher.CallIndirect.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c4));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4a8));
            // The (short) cast sign-extends the 16-bit value. For example, 0xFFF8 becomes -8, so
            // register 4 ends up 8 bytes below the object address.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A368);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Field 0x1c4 is zeroed only after the dispatch and after field 0x178 has been loaded. It
        // ends zero whether or not it held a pointer.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x178));
        bool noObject = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1c4, ctx->GetU32(0));
        if (!noObject)
        {
            // Non-zero 0x178: the result of sub_0024FBC0 becomes the argument to sub_0024FD08. The
            // pointer then goes to sub_00347898, pointer + 0x4c goes to sub_00193000 with 2, and
            // finally the pointer goes to sub_003C0480.
            ctx->SetU64(31, 0x32A37C);
            sub_0024FBC0(ctx, ram);
            ctx->SetU64(31, 0x32A384);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024FD08(ctx, ram);
            ctx->SetU64(31, 0x32A38C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00347898(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x4c));
            ctx->SetU64(31, 0x32A398);
            ctx->SetS32(5, 0x2);
            sub_00193000(ctx, ram);
            ctx->SetU64(31, 0x32A3A0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Field 0x1c0: the object it points to holds a list head at offset 4 and a flag at offset
        // 8; field 0x178 is zeroed in between.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1c0));
        noObject = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x178, ctx->GetU32(0));
        if (!noObject)
        {
            // A zero head skips the walk and goes straight to the closing calls.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                while (true)
                {
                    // Each node holds an entry pointer at offset 0 and the next node at offset 4.
                    // Both are read before any call, and the link goes to preserved register 17,
                    // so it survives the dispatch.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // A zero flag skips the dispatch for this node, but the walk still runs to the
                    // end of the list.
                    bool disabled = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                    if (!disabled)
                    {
                        bool noEntry = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 0x3);
                        if (!noEntry)
                        {
                            // Non-zero entry: dispatch through its table at offset 0x128, with 3
                            // as the second argument.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x128));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x32A3E8);
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                    }
                    ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // A zero link ends the walk; the flag is reloaded only when another node
                    // follows.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The flag at offset 8 is read again for each following node, so a change made
                    // during a dispatch applies from the next node on.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                }
            }
            // sub_003DD0C0 is called twice in a row with the same pointer, then the pointer goes
            // to sub_003C0480.
            ctx->SetU64(31, 0x32A3FC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
            ctx->SetU64(31, 0x32A404);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
            ctx->SetU64(31, 0x32A40C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1c0, ctx->GetU32(0));
        // Field 0x1f8 is passed to sub_003C0480 with no zero test and then zeroed; field 0x1d0 is
        // loaded between the call and the clear.
        ctx->SetU64(31, 0x32A418);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1f8));
        sub_003C0480(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1d0));
        noObject = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1f8, ctx->GetU32(0));
        if (!noObject)
        {
            // Non-zero 0x1d0, held in register 17: register 16 points 0x180 bytes into that
            // object, and the word at offset 0x254 is zeroed before the calls.
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 0x180));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x254, ctx->GetU32(0));
            ctx->SetU64(31, 0x32A434);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00403390(ctx, ram);
            ctx->SetU64(31, 0x32A43C);
            // The pointer at offset 0x248 goes to sub_003E9E08 and then to sub_003C0480, being
            // read again for the second call, and is zeroed afterwards.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x248));
            sub_003E9E08(ctx, ram);
            ctx->SetU64(31, 0x32A444);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x248));
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x248, ctx->GetU32(0));
            ctx->SetU64(31, 0x32A450);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The object itself goes to sub_00346220, and its address + 0x180 goes to sub_00403270
            // with 2. The result of sub_003BD250 then becomes the first argument of sub_003BFF60,
            // with the object as the second.
            sub_00346220(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x32A45C);
            ctx->SetS32(5, 0x2);
            sub_00403270(ctx, ram);
            ctx->SetU64(31, 0x32A464);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x32A470);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetU64(31, 0x32A478);
        // Field 0x1d0 is zeroed before sub_0034ED58 runs; no argument register is loaded here for
        // that call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1d0, ctx->GetU32(0));
        sub_0034ED58(ctx, ram);
        // Fields 0x47c and 0x480 are zeroed while field 0x1f4 is loaded for the next dispatch.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1f4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x47c, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x480, ctx->GetU32(0));
        // Starts a chain of seven fields, in this order: 0x1f4, 0x1ec, 0x1e8, 0x1e4, 0x1dc, 0x1d8,
        // 0x1e0. Each block dispatches on the current field, then loads the next field while
        // zeroing the current one, so all seven end zero. The first uses table offset 0x90, the
        // others 0x84.
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x90));
            // Register 5 is set inside the block because the previous dispatch need not have
            // preserved it.
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A4A0);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1ec));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1f4, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A4C4);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1e8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1ec, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A4E8);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1e4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1e8, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A50C);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1dc));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1e4, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A530);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1d8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1dc, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A554);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1e0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1d8, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A578);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The global block at 0x510000 + 0x4bb0 = 0x514BB0 is held in register 16. Its fields
        // 0x58, 0x64 and 0x68 go through the same load-next, clear-current chain, with table
        // offset 0x84.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1e0, ctx->GetU32(0));
        ctx->SetS32(16, (int)(ctx->GetS32(20) + 0x4bb0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x58));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A5A0);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x58, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A5C4);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x68));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x64, ctx->GetU32(0));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
            ctx->SetS32(5, 0x3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A5E8);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Three calls follow; no argument registers are loaded here for them, and they run after
        // field 0x68 of that block is zeroed.
        ctx->SetU64(31, 0x32A5F0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x68, ctx->GetU32(0));
        sub_00280138(ctx, ram);
        ctx->SetU64(31, 0x32A5F8);
        sub_0027FC00(ctx, ram);
        ctx->SetU64(31, 0x32A600);
        sub_0027BC98(ctx, ram);
        // Globals addressed through registers 21, 22, 23 and 30: 0x491E80 with table offset 0x3b4,
        // 0x492928 with 0x68, 0x492F44 with 0xc, and 0x49292C with 0x88. Unlike the chains above,
        // each slot is zeroed only inside its non-zero branch; a zero slot is left as it is, so
        // the end value is the same.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x1e80));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x3b4));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A620);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Preserved register 21 still holds 0x490000 after the call, so the clear needs no
            // reload.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x1e80, ctx->GetU32(0));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x2928));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x68));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A644);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x2928, ctx->GetU32(0));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x2F44));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xc));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A668);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 0x2F44, ctx->GetU32(0));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x292c));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x88));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A68C);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 0x292c, ctx->GetU32(0));
        }
        // For the remaining six globals the base goes in register 2, which is not preserved. It is
        // therefore loaded again before each read and after each call. The addresses are 0x49291C,
        // 0x492918, 0x492940, 0x492F40, 0x492934 and 0x492930.
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x291c));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1c));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A6B4);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Register 2 is reloaded because the dispatched call may have left a return value in
            // it.
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x291c, ctx->GetU32(0));
        }
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2918));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x10));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A6E0);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2918, ctx->GetU32(0));
        }
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2940));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A70C);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2940, ctx->GetU32(0));
        }
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2F40));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A738);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2F40, ctx->GetU32(0));
        }
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2934));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A764);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2934, ctx->GetU32(0));
        }
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2930));
        ctx->SetS32(5, 0x3);
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x32A790);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 0x490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2930, ctx->GetU32(0));
        }
        // Field 0x16c: when non-zero, it goes to sub_003064A0 with 3 and is zeroed. Register 16 is
        // restored from the frame before the test, and again after the call on that path.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x16c));
        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        if (!noHandle)
        {
            ctx->SetU64(31, 0x32A7AC);
            ctx->SetS32(5, 0x3);
            sub_003064A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x16c, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        }
        // Restores the remaining preserved registers and the return address from the same frame
        // offsets the prologue wrote.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // Adds back the 160 bytes, so register 29 again holds its value at entry, then control
        // returns through OnReturn with the restored return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xa0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
