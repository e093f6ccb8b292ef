/*
 * Each method runs one guest MIPS routine against a CpuContext register file and the flat ram
 * buffer. It follows the MIPS conventions: register 29 is the stack pointer, 31 the return
 * address, 0 reads as zero, 4 to 7 carry arguments and 2 carries the result. Control leaves each
 * routine through RuntimeDispatcher.OnReturn with the restored register 31, and jumps through
 * computed addresses go through RuntimeDispatcher.CallIndirect. The first four routines share one
 * dispatch pattern: they read a descriptor at a0 and call a function from it with an adjusted
 * object pointer. The later ones build a 32-byte buffer, set a field at object+144 and cache a
 * global at 0x49292C, and also include a leaf comparison, a fixed-argument wrapper and a tail
 * jump.
 */
namespace Castaway.Generated;
using Castaway.Core;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00295570(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped and nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x295570, ctx, ram)) return;
        // Opens a 32-byte frame: the return address goes at sp+16, and sp+0..sp+7 holds a scratch
        // copy of an 8-byte table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu
        // Copies the descriptor address out of a0, because a0 is rewritten before the call.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The signed halfword at descriptor+2 acts as an index. A negative value selects the
        // direct path below.
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2)); // lh
        // The branch test is taken before the next load because that load sits in the delay slot
        // and must run on both paths.
        bool skipNext = (ctx->GetS64(8) < 0); // bltz
        // The word at descriptor+8 is the base object pointer, later added to the adjustment to
        // form the callee's a0.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8)); // lw
        if (!skipNext)
        {
        // Index path: the signed halfword at descriptor+4 is an offset into the object, and the
        // word there is the table address.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4)); // lh
        // Scales the index by 8 bytes per entry.
        ctx->SetS32(3, (int)(ctx->GetU32(8) << 3)); // sll
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu
        // The ldl/ldr pair reads the 8 bytes from r3-8 to r3-1 without needing alignment. For
        // index 3 that is 24-8, so it reads bytes 16..23 of the table, the third entry. Index 1
        // names the first entry.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288); // ldr
        // Spills the entry to sp+0..sp+7 so its halfword and word can be read back separately with
        // plain loads.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr
        // Byte 4 of the entry holds the function address to call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw
        }
        else
        {
        // Direct path: the word at descriptor+4 is itself the function address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4)); // lw
        }
        // Tests the same r8 again. It is unchanged since the first test, so both branches pick the
        // same path.
        bool skipNext1 = (ctx->GetS64(8) < 0); // bltz
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))); // lh
        if (!skipNext1)
        {
        // Index path: the adjustment is the entry's signed halfword plus the descriptor's own
        // halfword at +0.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        }
        else
        {
        // Direct path: the adjustment is only the descriptor's halfword at +0.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        }
        // The target is captured before the delay-slot add, so the call address is fixed before a0
        // changes.
        uint callAddr = ctx->GetU32(3); // jalr
        ctx->SetU64(31, 0x2955D8uL); // jalr return address
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2)); // addu
        // a1 and a2 (registers 5 and 6) are never touched here, so the callee receives them as
        // passed. Register 2 is not written after the call, so the callee's result is returned
        // unchanged.
        RuntimeDispatcher.CallIndirect(callAddr, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_00295570, but with registers 6 to 8 as scratch. Only a1 (register 5)
    /// passes through to the callee untouched.
    /// </summary>
    public static unsafe void sub_002955E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2955E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)); // lh
        bool skipNext3 = (ctx->GetS64(7) < 0); // bltz
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)); // lw
        if (!skipNext3)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)); // lh
        ctx->SetS32(3, (int)(ctx->GetU32(7) << 3)); // sll
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288); // ldr
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
        }
        bool skipNext5 = (ctx->GetS64(7) < 0); // bltz
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh
        if (!skipNext5)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        }
        uint callAddr0 = ctx->GetU32(3); // jalr
        ctx->SetU64(31, 0x295650uL); // jalr return address
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); // addu
        RuntimeDispatcher.CallIndirect(callAddr0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch again, using registers 5 to 7 as scratch. Here a1 is overwritten with the
    /// descriptor address, so no argument register besides the rebuilt a0 reaches the callee as
    /// passed.
    /// </summary>
    public static unsafe void sub_00295660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295660, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2)); // lh
        bool skipNext7 = (ctx->GetS64(6) < 0); // bltz
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)); // lw
        if (!skipNext7)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)); // lh
        ctx->SetS32(3, (int)(ctx->GetU32(6) << 3)); // sll
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288); // ldr
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw
        }
        bool skipNext9 = (ctx->GetS64(6) < 0); // bltz
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lh
        if (!skipNext9)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        }
        uint callAddr1 = ctx->GetU32(3); // jalr
        ctx->SetU64(31, 0x2956C8uL); // jalr return address
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2)); // addu
        RuntimeDispatcher.CallIndirect(callAddr1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch and register use as sub_002955E8, with only the addresses differing.
    /// </summary>
    public static unsafe void sub_002956D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2956D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)); // lh
        bool skipNext11 = (ctx->GetS64(7) < 0); // bltz
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)); // lw
        if (!skipNext11)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)); // lh
        ctx->SetS32(3, (int)(ctx->GetU32(7) << 3)); // sll
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288); // ldr
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
        }
        bool skipNext13 = (ctx->GetS64(7) < 0); // bltz
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh
        if (!skipNext13)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        }
        uint callAddr2 = ctx->GetU32(3); // jalr
        ctx->SetU64(31, 0x295740uL); // jalr return address
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); // addu
        RuntimeDispatcher.CallIndirect(callAddr2, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Opens a 48-byte frame and saves s1 and s0 as full 128-bit registers with quadword stores. s1
    /// keeps a0 and s0 keeps a2 across the calls.
    /// </summary>
    public static unsafe void sub_00295750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295750, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(4, (int)0x4c0000); // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 0x295774uL); // jal return address
        // Calls sub_0047C808 with a0 = 0x4C79D8 and the caller's a1 unchanged. The body below runs
        // only when it returns zero.
        ctx->SetS32(4, ctx->GetS32(4) + 31192); // addiu
        sub_0047C808(ctx, ram);
        bool skipNext15 = !(ctx->GetU64(2) == ctx->GetU64(0)); // beq
        if (!skipNext15)
        {
        ctx->SetS32(5, (int)0x4c0000); // lui
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        ctx->SetS32(5, ctx->GetS32(5) + 27104); // addiu
        ctx->SetU64(31, 0x295790uL); // jal return address
        // sub_003D6C98 gets s0 (the caller's a2), the constant address 0x4C69E0 and the address of
        // field +144 of the a0 object. sub_002957D8 writes that same field.
        ctx->SetS32(6, ctx->GetS32(17) + 144); // addiu
        sub_003D6C98(ctx, ram);
        // After the call s0 is reused as the high half of the global slot at 0x49292C.
        ctx->SetS32(16, (int)0x490000); // lui
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540)); // lw
        // The slot is filled only when it reads zero. Later calls reuse the stored value, so the
        // creation step runs at most once while the slot stays non-zero.
        bool skipNext16 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        if (!skipNext16)
        {
        ctx->SetU64(31, 0x2957A8uL); // jal return address
        ctx->SetS32(4, 140); // addiu
        // Passes 140 to sub_003C03B0, hands its result to sub_00273678, and stores the second
        // result in the slot.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x2957B0uL); // jal return address
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(5, unchecked((int)0xd2ea0000)); // lui
        // The slot is reloaded rather than taken from register 2, so the cached and the newly
        // stored paths both end with the same value in a0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540)); // lw
        ctx->SetU64(31, 0x2957C4uL); // jal return address
        ctx->SetU64(5, ctx->GetU64(5) | 23781); // ori
        sub_002737C8(ctx, ram);
        }
        // Restores s0 and s1 in reverse of the saves. Register 2 keeps whatever the last call
        // left, or the zero test's value when the body was skipped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Opens a 64-byte frame and saves s2, s1 and s0 as 128-bit values. s2 keeps the a0 object and
    /// s0 keeps a1.
    /// </summary>
    public static unsafe void sub_002957D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2957D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        ctx->SetS32(4, 32); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2957FCuL); // jal return address
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        // Calls sub_00344028 with 32. The returned pointer is held in s1 and becomes this
        // routine's result on every path.
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        ctx->SetS32(4, (int)0x4c0000); // lui
        // Clears byte 0 of the new buffer before anything else uses it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 31160); // addiu
        ctx->SetU64(31, 0x295814uL); // jal return address
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        // Calls sub_0047C808 with a0 = 0x4C79B8 and a1 = the caller's a1.
        sub_0047C808(ctx, ram);
        bool skipNext17 = !(ctx->GetU64(2) == ctx->GetU64(0)); // beq
        bool skipNext18 = false;
        if (skipNext17)
        {
        // Non-zero result: only byte 31 of the buffer is cleared, then control joins the final
        // sub_0047CA6C call.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 31, (byte)ctx->GetU32(0));
        }
        else
        {
        ctx->SetU64(31, 0x295824uL); // jal return address
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136)); // lw
        // Zero result: passes the word at object+136 to sub_00142EE8.
        sub_00142EE8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        // A zero return from sub_00142EE8 sets skipNext18. The delay-slot move still puts the
        // buffer in register 2, and the final call is skipped. On that path byte 31 is left as it
        // was.
        skipNext18 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        if (!skipNext18)
        {
        // Follows the pointer at result+816. At that address, a signed halfword at +256 adjusts
        // the result pointer, and the word at +260 is the function to call with it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 816)); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260)); // lw
        uint callAddr3 = ctx->GetU32(2); // jalr
        ctx->SetU64(31, 0x295844uL); // jalr return address
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(callAddr3, ctx, ram);
        ctx->SetS32(6, (int)0x4c0000); // lui
        // The call's result is stored at object+144 and also passed as a3 to sub_003D6A70.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + 27104); // addiu
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 0x295860uL); // jal return address
        ctx->SetS32(5, 32); // addiu
        // sub_003D6A70 gets the buffer, the length 32, the constant address 0x4C69E0 and that
        // result. Byte 31 is cleared afterwards.
        sub_003D6A70(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 31, (byte)ctx->GetU32(0));
        }
        }
        // Reached on both paths except the one where sub_00142EE8 returned zero. sub_0047CA6C gets
        // the buffer, and the buffer is then returned in register 2.
        if (!skipNext18)
        {
        ctx->SetU64(31, 0x29586CuL); // jal return address
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The routine does nothing and returns at once to the address in register 31.
    /// </summary>
    public static unsafe void sub_00295888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295888, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no stack frame. It returns 1 in register 2 when the words at a0 and a0+4
    /// are equal, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_002958A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2958A8, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
        // XOR is zero only for equal words, and the unsigned test "less than 1" turns zero into 1.
        // For example, 5 and 5 give 0 and then 1, while 5 and 6 give 3 and then 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // xor
        ctx->SetU64(2, (ctx->GetU64(2) < 1) ? 1uL : 0uL); // sltiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002927F8 with a0 = 1 and a1 = 0xFFFF, saving only the return address in a 16-byte
    /// frame. The callee's register 2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_002958C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2958C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu
        ctx->SetS32(4, 1); // addiu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2958D4uL); // jal return address
        // Setting a1 by OR with register 0 gives exactly 65535, with no sign extension.
        ctx->SetU64(5, ctx->GetU64(0) | 65535); // ori
        sub_002927F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 288 and passes control to sub_002958E8. Register 31 is not
    /// changed, so that routine returns straight to this routine's caller.
    /// </summary>
    public static unsafe void sub_002958E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2958E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 288); // addiu
        sub_002958E8(ctx, ram);
    }
}
