/*
 * Runs guest routines over guest memory, using the CpuContext registers and the ram block:
 * register 29 works as the stack pointer, register 31 as the return address, registers 4 to 8
 * carry arguments and register 2 carries the result. Several routines share two object layouts.
 * One is an array of 32-bit pointers whose begin word sits at offset 8240 or 8272, with the end
 * word 4 bytes later. The other is a singly linked list whose head word is at offset 40 and whose
 * next link is at offset 184 in each node. Elements are called through a table entry that holds a
 * signed 16-bit adjustment, which is added to the element pointer, followed by a call target.
 * Every routine first asks RuntimeDispatcher.CheckEntry whether to run, and every routine ends
 * through OnReturn with the address in register 31.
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
    /// Removes the first entry equal to register 5 from the pointer array of the object in register
    /// 4, whose header is at offset 8240. The entries after the match are handed to sub_00463750,
    /// and the end word then drops by 4. If there is no match, or the array is empty, nothing is
    /// written to the array.
    /// </summary>
    public static unsafe void sub_00255190(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2445712, ctx, ram)) return;
        // Reserves a 32-byte frame. The return address goes at offset 0 and register 16 at offset
        // 16, because register 16 is overwritten inside the loop and the call replaces register
        // 31.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // Adding register 0 copies the value, keeping the object base in register 3 because
        // register 4 becomes the scan cursor.
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(16));
        ctx->SetS32(6, (ctx->GetS32(3) + 8240));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 8240)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6) + 4)))));
        // The test compares begin against end, so an empty array skips the whole scan.
        bool b_2445744 = ctx->GetU64(4) == ctx->GetU64(2);
        // Reloading register 16 here covers the empty path. The loop path restores it again after
        // it has used the register.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        if (!b_2445744) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4))))));
            while (true) {
                // On a mismatch, register 2 is reloaded with the end word so that the cursor test
                // below compares against the end and not against the entry.
                if (!(ctx->GetU64(2) == ctx->GetU64(5))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6) + 4)))));
                    }
                    else {
                    ctx->SetS32(16, (ctx->GetS32(3) + 8240));
                    // Register 5 becomes the slot after the match. Register 6 is the current end,
                    // and the unsigned test asks whether any entries follow the match.
                    ctx->SetS32(5, (ctx->GetS32(4) + 4));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 4)))));
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0))));
                    // A zero result means the match is the last entry, so sub_00463750 is skipped
                    // and only the end word shrinks.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 4)))));
                        }
                        else {
                        ctx->SetU64(31, 2445792);
                        // Register 6 becomes the byte count of the entries after the match. For
                        // example, with begin 0x1000, end 0x100C and a match at 0x1004, register 5
                        // is 0x1008 and register 6 is 4. Register 4 still holds the matched slot.
                        ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(5)));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 4)))));
                    }
                    // The end pointer drops by one 4-byte slot; in the example above it moves from
                    // 0x100C to 0x1008.
                    ctx->SetS32(2, (ctx->GetS32(2) + -4));
                    int ifResult_2445816 = 1;
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 4))), ((uint)((ctx->GetU32(2)))));
                    // The flag is always 1, so the loop ends after the first match is handled and
                    // any later equal entries stay in place.
                    if (ifResult_2445816 != 0) {
                        break;
                    }
                }
                // The cursor moves to the next slot and stops when it reaches the end held in
                // register 2.
                ctx->SetS32(4, (ctx->GetS32(4) + 4));
                if (ctx->GetU64(4) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4))))));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls, for every entry in the pointer array at offset 8272 of the object in register 4, the
    /// target from that entry's table at offset 80. Whenever that call returns nonzero,
    /// sub_001DD958 is called with the result and this routine's second argument.
    /// </summary>
    public static unsafe void sub_00255210(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2445840, ctx, ram)) return;
        // Uses a 64-byte frame. Registers 16, 17 and 18 are saved because they hold the cursor,
        // the array header and the argument across the calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetS32(3, (ctx->GetS32(4) + 8272));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 8272)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 4)))));
        bool b_2445872 = ctx->GetU64(16) == ctx->GetU64(2);
        // Keeps the second argument in register 18, because register 5 is reused for each entry.
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b_2445872) {
            ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            while (true) {
                // The table pointer is at offset 80 of the entry. In the table, offset 16 holds
                // the signed 16-bit adjustment and offset 20 holds the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(5) + 80))))); // lw r3, $50(r5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 16))))); // lh r4, $10(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 20))))); // lw r2, $14(r3)
                uint callTarget_2445900 = ctx->GetU32(2);
                ctx->SetU64(31, 2445908);
                // The adjusted entry pointer is passed as the first argument of the indirect call.
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // addu r4, r5, r4
                RuntimeDispatcher.CallIndirect(callTarget_2445900, ctx, ram); // jumpreg
                bool b_2445916 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 takes the call's result. It is only used if sub_001DD958 runs.
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!b_2445916) {
                    ctx->SetU64(31, 2445924);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_001DD958(ctx, ram);
                }
                // The end word is read again on every pass rather than kept in a register, so any
                // change the calls make to the end is seen by the bound test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 4)))));
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls, for every entry in the pointer array at offset 8272 of the object in register 4
    /// except the entry equal to register 5, the target from the entry's table at offset 80. Each
    /// such call receives that excluded pointer as its second argument.
    /// </summary>
    public static unsafe void sub_00255290(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2445968, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetS32(3, (ctx->GetS32(4) + 8272));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 8272)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 4)))));
        bool b_2446000 = ctx->GetU64(16) == ctx->GetU64(2);
        // Register 17 keeps the excluded pointer, and register 18 below keeps the array header, so
        // both survive the indirect calls.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b_2446000) {
            ctx->SetU64(18, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            while (true) {
                bool b_2446024 = ctx->GetU64(6) == ctx->GetU64(17);
                // Register 5 is set before the test, so the indirect call always receives the
                // excluded pointer as its second argument.
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!b_2446024) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6) + 80))))); // lw r2, $50(r6)
                    // This table uses offset 224 for the signed adjustment and offset 228 for the
                    // target.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(2) + 224))))); // lh r4, $e0(r2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 228))))); // lw r3, $e4(r2)
                    uint callTarget_2446032 = ctx->GetU32(3);
                    ctx->SetU64(31, 2446044);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // addu r4, r6, r4
                    RuntimeDispatcher.CallIndirect(callTarget_2446032, ctx, ram); // jumpreg
                }
                // The end word is reread after each entry, in the same way as in sub_00255210.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(18) + 4)))));
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the linked list of the object in register 4. For each node, it calls the target from
    /// the table of the object found through the node's offset 236 and then offset 12. When that
    /// call returns nonzero, sub_001E3648 is called with the node, that object, zero, the result
    /// and a pointer to an 8-byte block on the stack.
    /// </summary>
    public static unsafe void sub_00255308(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446088, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 64))), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetU64(31));
        // Builds the 8-byte block at the stack pointer: the low 16 bits of register 6 come first,
        // followed by three zero halfwords. It is built once and its address is passed on every
        // call to sub_001E3648.
        Ps2Memory.Write16(ctx, ram, ((uint)((ctx->GetU32(29)))), ((ushort)((ctx->GetU32(6)))));
        Ps2Memory.Write16(ctx, ram, ((uint)((ctx->GetU32(29) + 2))), ((ushort)((ctx->GetU32(0)))));
        Ps2Memory.Write16(ctx, ram, ((uint)((ctx->GetU32(29) + 4))), ((ushort)((ctx->GetU32(0)))));
        Ps2Memory.Write16(ctx, ram, ((uint)((ctx->GetU32(29) + 6))), ((ushort)((ctx->GetU32(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetVec(17));
        // Register 17 holds the current node and register 18 the second argument. Both stay in
        // place across the calls.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 40)))));
        bool b_2446136 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b_2446136) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 236)))));
            while (true) {
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // From the node, offset 236 leads to a record whose word at offset 12 is the
                // object to call. That object's first word points to its table.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 12)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
                // The table holds the signed adjustment at offset 72 and the target at offset 76.
                // The adjusted object pointer becomes register 4, and register 5 carries the saved
                // second argument.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 72))))); // lh r4, $48(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 76))))); // lw r2, $4c(r3)
                uint callTarget_2446164 = ctx->GetU32(2);
                ctx->SetU64(31, 2446172);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4))); // addu r4, r16, r4
                RuntimeDispatcher.CallIndirect(callTarget_2446164, ctx, ram); // jumpreg
                bool b_2446180 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 is set to the object whether or not sub_001E3648 runs. Register 8
                // points at the block built above, while register 7 carries the result and
                // register 6 carries zero.
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!b_2446180) {
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2446200);
                    ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_001E3648(ctx, ram);
                }
                // Moves to the next node through offset 184 and stops at a zero link.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 184)))));
                if (ctx->GetU64(17) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 236)))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 64)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 64 bytes and then runs sub_002553A8. That routine builds its own
    /// frame above this point and ends through its own return.
    /// </summary>
    public static unsafe void sub_002553A0(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446240, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        sub_002553A8(ctx, ram);
    }

    /// <summary>
    /// Walks the linked list whose head is at offset 40 of the object in register 4. For each node,
    /// it calls sub_002455F8 with the node, then calls the target from the table of the object that
    /// sub_002455F8 returns, with 6 as the second argument. When that call returns nonzero,
    /// sub_00214098 is called with the node.
    /// </summary>
    public static unsafe void sub_002553A8(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446248, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(16));
        // A zero head skips the walk. Only register 16 is then reloaded, and the return address is
        // taken from the frame.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 40)))));
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
            }
            else {
            do {
                ctx->SetU64(31, 2446280);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002455F8(ctx, ram);
                // Register 2 holds what sub_002455F8 returned. Its first word points to a table
                // with the signed adjustment at offset 112 and the target at offset 116.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2))))));
                ctx->SetS32(5, 6);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 112))))); // lh r4, $70(r3)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 116))))); // lw r6, $74(r3)
                uint callTarget_2446296 = ctx->GetU32(6);
                ctx->SetU64(31, 2446304);
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4))); // addu r4, r2, r4
                RuntimeDispatcher.CallIndirect(callTarget_2446296, ctx, ram); // jumpreg
                // The node in register 16 survives both calls, so the next link at offset 184 is
                // read from it after either branch.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 184)))));
                    }
                    else {
                        ctx->SetU64(31, 2446320);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00214098(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 184)))));
                    }
            } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes every entry of the pointer array at offset 8272 of the object in register 4 to
    /// sub_001DD5E0, then calls sub_001DE718 with the object itself. The object call happens
    /// whether or not the array is empty.
    /// </summary>
    public static unsafe void sub_00255410(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446352, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetVec(16));
        // Register 17 keeps the object for the final call, and register 18 keeps the array header
        // for rereading the end word.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(18));
        ctx->SetS32(3, (ctx->GetS32(17) + 8272));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 8272)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 4)))));
        bool b_2446416 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, (ctx->GetU64(3) + ctx->GetU64(0)));
        if (!b_2446416) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            while (true) {
                ctx->SetU64(31, 2446408);
                // The cursor moves forward before the call. The entry has already been loaded into
                // register 4, and register 16 is relied on to survive the call.
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                sub_001DD5E0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(18) + 4)))));
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16))))));
            }
        }
        // Runs after the loop or straight after the empty test, with the saved object pointer as
        // its argument.
        ctx->SetU64(31, 2446432);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_001DE718(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the word at offset 8320 of the object in register 4 to register 5, refusing only to
    /// replace one nonzero value with another. For example, stored 0 and new X gives a write and 1.
    /// Stored A and new 0 gives a write and 1. Equal values give 1 with no write. Stored A and new
    /// B, both nonzero, gives 0 with no write.
    /// </summary>
    public static unsafe void sub_00255478(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446456, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 8320)))));
        // Both nonzero is the only refusal, and it returns 0 without touching memory.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(5) == ctx->GetU64(0))) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool b_2446488 = ctx->GetU64(2) == ctx->GetU64(5);
        // Register 2 is set to 1 before the branch, so both remaining paths return 1.
        ctx->SetS32(2, 1);
        if (!b_2446488) {
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(4) + 8320))), ((uint)((ctx->GetU32(5)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 or 0 in register 2, based on words read relative to a fixed base. It returns 0 if
    /// the first word is zero. It returns 1 if a second word is nonzero. Otherwise it checks a
    /// third word: 0 if that word is null, and otherwise 1 only if the word at offset 156 of the
    /// record it points to is at least 20.
    /// </summary>
    public static unsafe void sub_002554B8(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446520, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        // The large unsigned constant wraps modulo 2^32 when it is added, so it reads from below
        // the base address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 4294944428u)))));
        bool b_2446544 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (b_2446544) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 19568)))));
            bool b_2446568 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!b_2446568) {
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 4294944384u)))));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 156)))));
                // The comparison is signed. A value of 19 gives 1 here and leads to a return of 0,
                // while 20 gives 0 and leads to a return of 1.
                ctx->SetU64(2, ((ulong)((ctx->GetS64(2) < 20 ? 1 : 0))));
                bool b_2446600 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!b_2446600) {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
        }
        // This is reached when the first word is zero, when the pointer word is null, or when the
        // field is below 20.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if register 5 is a node of the list whose head is at offset 40 of the object in
    /// register 4, linked through offset 184 as in sub_00255308 and sub_002553A8. It returns 0 if
    /// the node is not found or the list is empty.
    /// </summary>
    public static unsafe void sub_00255508(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446600, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 40)))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            do {
                if (!(ctx->GetU64(2) == ctx->GetU64(5))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 184)))));
                    }
                    else {
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads a word from below the fixed base as the first argument and calls sub_0034ABC8. The
    /// return address is saved in a 16-byte frame because the call replaces register 31.
    /// </summary>
    public static unsafe void sub_00255538(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446648, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 4294944424u)))));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetU64(31, 2446672);
        sub_0034ABC8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the same word that sub_00255538 loads to sub_0034ABB0, saving and restoring the
    /// return address around the call in the same way.
    /// </summary>
    public static unsafe void sub_00255560(CpuContext* ctx, byte* ram)
    {
        // Auto-generated dispatch check
        if (RuntimeDispatcher.CheckEntry(2446688, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 4294944424u)))));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        ctx->SetU64(31, 2446712);
        sub_0034ABB0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
