/*
 * Eight routines run MIPS code against a CpuContext and a flat RAM buffer, using the usual
 * register roles: $29 is the stack pointer, $31 the return address, $4 to $6 the arguments and $2
 * the result. Each first calls RuntimeDispatcher.CheckEntry with its own address and returns at
 * once when that reports true. All but the last then open a stack frame, save the 128-bit $16 to
 * $19 and the 64-bit $31 they use, and restore them before handing $31 to
 * RuntimeDispatcher.OnReturn. Before each direct call, $31 is loaded with the address that follows
 * the call, so the callee's OnReturn receives that address. Two routines scan a word array bounded
 * by the words at offsets 0x2050 and 0x2054 of the object in $4, two walk a list that starts at
 * the word at $4+40 and is linked through offset 184, and two wrap sub_001B71B8 and sub_00255750
 * around a word slot passed in $6.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in $4, a second object in $5 and a word slot in $6. If the word at $5+12 is
    /// nonzero, it stores a 16-bit value taken from the slot's target at the bottom of the frame.
    /// It then calls sub_001B71B8 with ($5, frame bottom, 1). If $5+12 reads zero after that call,
    /// it passes the halfword and $4 to sub_00255750 and writes the result into the slot. On
    /// return, $2 holds either the nonzero word from $5+12 or sub_00255750's result.
    /// </summary>
    public static unsafe void sub_00254DE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_4DE0, ctx, ram)) { return; }
        // 00254DE0: daddiu $29, $29, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 00254DE4: sq $16, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // 00254DE8: sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // 00254DEC: daddu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 00254DF0: sq $18, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 00254DF4: daddu $17, $6, $0
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 00254DF8: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 00254DFC: lw $2, 0xc($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // $18 keeps the first argument for the later sub_00255750 call and is set on both paths.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b) {
            // The slot holds a pointer. A null pointer yields 0; otherwise the signed halfword at
            // offset 192 of the pointed-to object is used, so 0xFFFE there becomes -2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
            }
            // Only the low 16 bits go to $29+0. When $5+12 was zero at entry, this halfword is not
            // written here.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        }
        // Arguments for sub_001B71B8: $4 is the second object, $5 is the address of the halfword
        // at the frame bottom, and $6 is 1.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00254E2C);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // The word at $5+12 is read again rather than reused, so the decision follows its value
        // after sub_001B71B8 has run.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        bool b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // $16 is restored before the branch, and the branch reloads it after sub_00255750, so the
        // saved value is in place on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (!b2) {
            // The halfword is read back with sign extension as the second argument, and the first
            // argument comes back from $18.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 0x00254E44);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
            // The result replaces the word in the slot given by $6. On the other path the slot is
            // left unchanged.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        // The remaining saved registers and $31 are reloaded from the offsets they were stored at,
        // then the 80-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes the same arguments as sub_00254DE0 ($4 object, $5 object, $6 word slot) and runs the
    /// same steps around sub_001B71B8. The difference is that the slot's pointer is first copied to
    /// $29+16 and sub_00255750's result overwrites that copy. While $5+12 stays zero, the slot then
    /// receives either 0 for a null result or the value returned by a call found through the
    /// result's own table.
    /// </summary>
    public static unsafe void sub_00254E60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_4E60, ctx, ram)) { return; }
        // 00254E60: daddiu $29, $29, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 00254E64: sq $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // 00254E68: sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // 00254E6C: daddu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 00254E70: sq $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // 00254E74: daddu $17, $6, $0
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 00254E78: sq $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // 00254E7C: daddu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 00254E80: sd $31, 0x20($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // 00254E84: addiu $19, $29, 0x10
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        // 00254E88: lw $3, 0x0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // 00254E8C: lw $2, 0xc($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // The slot's pointer is stored at $29+16, the word $19 addresses, on every path. The
        // halfword at $29 is only written when $5+12 is nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        if (!b) {
            bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
            // $2 is zeroed first so a null pointer yields 0. Otherwise it becomes the signed
            // halfword at offset 192.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b1) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
            }
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00254EB8);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        // If $5+12 is nonzero after sub_001B71B8, nothing more happens and the slot keeps its
        // pointer.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        } else {
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 0x00254ED0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
            // $5+12 is checked again after sub_00255750. The result goes to $29+16 either way, but
            // the slot is updated only while the field stays zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            bool b3 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            if (!b3) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    // A null result clears the slot by storing $0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                } else {
                    // The word at offset 80 of the result points to a table entry. Its signed
                    // halfword at +16 is added to the result to form $4, and its word at +20 is
                    // the call target. For example, a result of 0x00100000 with 0x0008 at +16
                    // passes 0x00100008.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00254EFC);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // The target runs through RuntimeDispatcher.CallIndirect with $31 already set,
                    // and its $2 is what the slot receives.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // All four saved registers and $31 are restored, then the 112-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Searches the 32-bit words from the address stored at $4+0x2050 up to, but not including, the
    /// address stored at $4+0x2054. Each word is an address. The word at offset 236 behind it is
    /// passed to sub_001D9E90, and the search stops at the first entry whose result equals $5,
    /// returning that entry in $2. An empty range or no match returns 0.
    /// </summary>
    public static unsafe void sub_00254F20(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_4F20, ctx, ram)) { return; }
        // 00254F20: daddiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 00254F24: addiu $3, $4, 0x2050
        ctx->SetS32(3, ctx->GetS32(4) + 8272);
        // 00254F28: sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // 00254F2C: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // 00254F30: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // 00254F34: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00254F38: lw $16, 0x2050($4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8272));
        // 00254F3C: lw $2, 0x4($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // Equal begin and end addresses mean an empty range, which skips the loop and returns 0.
        bool b = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (!b) {
            // $17 keeps the address $4+0x2050, so the end word at its offset 4 can be reread after
            // each call.
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true) {
                ctx->SetU64(31, 0x00254F58);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                sub_001D9E90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(18))) {
                    // The end address is reloaded from memory on every step rather than kept from
                    // entry.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                } else {
                    // The matching entry is read again from the array and becomes the return
                    // value.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    found = true;
                    break;
                }
                // Entries are 4 bytes apart. With begin 0x1000 and end 0x100C, the words at
                // 0x1000, 0x1004 and 0x1008 are tested.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // Reached on an empty range, or when the cursor meets the end with no match.
        if (!found) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes an object in $4 and a flag in $5. When $5 is zero, it calls sub_00222260 with both
    /// arguments unchanged and may then clear the word at $4+20. On every path it then calls
    /// sub_00255560 on the object, follows with sub_00255538 when that returns 0, and returns 0.
    /// </summary>
    public static unsafe void sub_00254F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_4F90, ctx, ram)) { return; }
        // 00254F90: daddiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 00254F94: sq $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // 00254F98: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool b = !(ctx->GetU64(5) == ctx->GetU64(0));
        // $16 holds the object on both paths, so it is still available after the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b) {
            ctx->SetU64(31, 0x00254FAC);
            sub_00222260(ctx, ram);
            // Only a nonzero word at offset 20 is considered for clearing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!b1) {
                ctx->SetS32(3, 40);
                // $2 holds 0x510000, and adding 4294944384 to it wraps in 32-bit unsigned
                // arithmetic to subtract 0x5980. The word read is therefore at 0x50A680. It is
                // used as an address, and the word at its offset 156 is divided by 40.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
                // $3 is the constant 40, so this Break does not fire and the zero-divisor branch
                // of the division below is not taken.
                if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 156));
                int d = ctx->GetS32(2);
                int s = ctx->GetS32(3);
                // HI receives the remainder, truncated toward zero as in C#. For example, 120
                // gives 0 and clears the field, 125 gives 5 and leaves it, and -85 gives -5 and
                // leaves it.
                if (s == 0){ ctx->LO = (ulong)((d < 0 ? 1L : -1L)); ctx->HI = (ulong)(d); } else if (d == int.MinValue && s == -1){ ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; } else { ctx->LO = (ulong)(d / s); ctx->HI = (ulong)(d % s); }
                ctx->SetU64(4, ctx->HI);
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                }
            }
        }
        ctx->SetU64(31, 0x00254FE4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00255560 runs whatever $5 was. A zero result leads to sub_00255538 on the same
        // object.
        sub_00255560(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        } else {
            ctx->SetU64(31, 0x00254FF4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00255538(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        // The return value is always 0, and $16 has already been restored on both paths above.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Walks the list whose head is the word at $4+40 and whose links are the words at offset 184
    /// of each node. It calls sub_0020FEB0 and then sub_0020FDB8 with each node in $4. $2 is not
    /// set here.
    /// </summary>
    public static unsafe void sub_00255008(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_5008, ctx, ram)) { return; }
        // 00255008: daddiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0025500C: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00255010: sq $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // 00255014: lw $16, 0x28($4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // A null head restores $16 and returns without calling anything.
        if (b) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        } else {
            do {
                ctx->SetU64(31, 0x00255028);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0020FEB0(ctx, ram);
                ctx->SetU64(31, 0x00255030);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0020FDB8(ctx, ram);
                // The next link is read only after both calls, so any change either call makes to
                // offset 184 decides which node comes next.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
            } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Loads a pointer from the fixed address 0x510000 - 0x5960 = 0x50A6A0, takes the word at its
    /// offset 40 into $17 and passes it to sub_0034C0B0. It then walks the list that starts at the
    /// word at $4+40 and is linked through offset 184. For each node, it reads the address stored
    /// at node+232; if the signed halfword at +18 of that address is not 2, it calls sub_0032EEA0
    /// with $17 and the node.
    /// </summary>
    public static unsafe void sub_00255050(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_5050, ctx, ram)) { return; }
        // 00255050: daddiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 00255054: lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 00255058: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // 0025505C: sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // 00255060: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00255064: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00255068: lw $3, -0x5960($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        // 0025506C: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // 00255070: lw $17, 0x28($3)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
        // 00255074: jal 0x0034c0b0
        ctx->SetU64(31, 0x0025507C);
        // 00255078: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // $17 is kept across the loop, so every sub_0032EEA0 call receives the same first argument
        // that sub_0034C0B0 got.
        sub_0034C0B0(ctx, ram);
        // 0025507C: lw $16, 0x28($16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // $18 stays 1 and seeds the skip flag in $3 on each pass.
        ctx->SetS32(18, 1);
        if (!b) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
            while (true) {
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18));
                // XOR with 2 is zero only when the halfword equals 2, and only then does $3 keep
                // its 1. For example, 2 gives 0, so the flag stays 1 and the node is skipped; 3
                // gives 1, so the flag is cleared and sub_0032EEA0 is called.
                ctx->SetU64(2, ctx->GetU64(2) ^ 0x2);
                if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(0));
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                } else {
                    // $4 receives the value from $17 and $5 the current node.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002550B4);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0032EEA0(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                }
                // A zero link ends the walk. Otherwise the next node's word at offset 232 is
                // loaded for the test.
                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Scans the same kind of array as sub_00254F20, bounded by the addresses at $4+0x2050 and
    /// $4+0x2054. It returns 1 at the first entry that passes four tests in order: sub_001DD3F8
    /// returns 0, the words at offsets 196 and 200, each arithmetically shifted right by 4, are
    /// both positive, sub_001DD450 returns 0, and sub_001B0898 returns nonzero. An empty range or
    /// no passing entry returns 0.
    /// </summary>
    public static unsafe void sub_002550D8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_50D8, ctx, ram)) { return; }
        // 002550D8: daddiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 002550DC: addiu $3, $4, 0x2050
        ctx->SetS32(3, ctx->GetS32(4) + 8272);
        // 002550E0: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // 002550E4: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // 002550E8: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002550EC: lw $16, 0x2050($4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8272));
        // 002550F0: lw $2, 0x4($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool b = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        bool found = false;
        if (!b) {
            do {
                ctx->SetU64(31, 0x00255108);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DD3F8(ctx, ram);
                // Every path that moves to the next entry reloads the end address into $2. The
                // loop condition compares the cursor with $2, which a call result has just
                // overwritten.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                } else {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196));
                    // The shift drops the low 4 bits, so a value must be at least 16 to count as
                    // positive. For example, 16 gives 1 and passes, 15 gives 0 and fails, and a
                    // negative value stays negative.
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                    bool b2 = ctx->GetS64(2) <= 0;
                    // $2 is cleared first so a failed first test leaves 0. The second test then
                    // sets it to 1 or back to 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b2) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                        bool b3 = ctx->GetS64(2) > 0;
                        ctx->SetS32(2, 1);
                        if (!b3) {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    } else {
                        ctx->SetU64(31, 0x00255148);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        sub_001DD450(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        } else {
                            ctx->SetU64(31, 0x00255158);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // This last test reverses the sense of the two calls before it: a
                            // nonzero result is the match.
                            sub_001B0898(ctx, ram);
                            bool b6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (b6) {
                                // $2 already holds 1 as the return value when the loop is left.
                                found = true;
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        }
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!(ctx->GetU64(16) == ctx->GetU64(2)));
        }
        if (!found) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Releases 32 bytes of stack and continues into sub_00255190 without restoring any register or
    /// calling RuntimeDispatcher.OnReturn. sub_00255190 therefore runs with $31 as it was on entry
    /// and with $29 32 bytes higher.
    /// </summary>
    public static unsafe void sub_00255188(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0025_5188, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00255190(ctx, ram);
        return;
    }
}
