/*
 * Maintains two linked objects held by a structure in emulated PS2 memory: a record whose address
 * sits at offset 12 and a two-word companion at offset 80 that is built from it. sub_001DBC18
 * hands any old values of both fields to their cleanup calls and zeroes the fields. When its
 * second argument is non-zero, it then builds and fills a new record and companion and finishes
 * with sub_001DBD70. sub_001DBBB0 takes one of two paths, depending on whether both fields are
 * set. Every function follows the MIPS convention on CpuContext: arguments in registers 4-6 and
 * float 12, result in register 2, register 29 as stack pointer, register 31 as return address, and
 * register 0 read as zero. Non-leaf functions save the callee-saved registers they use to their
 * stack frame and restore them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // --- sub_001DBBB0 ---------------------------------------------------------------
    public static unsafe void sub_001DBBB0(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the function exits at once, before the
        // frame is built or any register changes; every function here opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x1dbbb0, ctx, ram)) return;
        // Builds a 48-byte frame with register 17 at +16, register 16 at +32 and the return
        // address at +0, so both callee-saved registers can carry values across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) - 48); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 17 keeps the structure pointer because register 4 is reused for call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        bool linked = false;
        // The +12 field is read only when the +80 field is non-zero, so linked is true only when
        // both fields hold non-zero values.
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); linked = !(ctx->GetU64(2) == ctx->GetU64(0)); }
        if (!linked)
        {
            // If either field is zero, the structure goes to sub_001DBA30 and the function returns
            // 0, discarding whatever that call left in register 2.
            ctx->SetU64(31, (uint)0x1dbbe4); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); sub_001DBA30(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // When both fields are set, sub_001DC050 receives the +80 value still in register 4.
            // Its result is parked in register 16 because the following sub_001DBD70 call
            // overwrites register 2, and that parked value becomes this function's result.
            ctx->SetU64(31, (uint)0x1dbbf4); sub_001DC050(ctx, ram); ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetU64(31, (uint)0x1dbc00);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); sub_001DBD70(ctx, ram); ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBC18 ---------------------------------------------------------------
    public static unsafe void sub_001DBC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbc18, ctx, ram)) return;
        // The 64-byte frame also saves float register 20's raw bits at +48, because f20 holds the
        // float argument across the many calls that follow.
        ctx->SetS32(29, ctx->GetS32(29) - 64); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 holds the structure and register 17 the second argument; a zero second
        // argument means the old objects are cleared and nothing new is built.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20)); ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        // Copying float 12 into float 20 keeps the float argument for sub_001DBE10, which receives
        // it back in float 12 later.
        bool noTask = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!noTask)
        {
            // sub_001DBD08 receives the structure itself; +12 is reloaded afterwards because
            // register 4 is not preserved across the call.
            ctx->SetU64(31, (uint)0x1dbc48); sub_001DBD08(ctx, ram); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // Either way +12 ends as zero. A non-zero record first goes to sub_001DBE40 with flags
            // 3, whose bit 0 (3 & 1 = 1) makes that function pass the record on to sub_003C0480.
            if (ctx->GetU64(4) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); }
            else { ctx->SetU64(31, (uint)0x1dbc5c); ctx->SetS32(5, 3); sub_001DBE40(ctx, ram); Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); }
        }
        // The same pattern applies to +80, using sub_001DBFD0 and then sub_001DBF50 with flags 3;
        // sub_001DBF50 calls sub_001DBFD0 again itself.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, (uint)0x1dbc74); sub_001DBFD0(ctx, ram); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            if (ctx->GetU64(4) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0)); }
            else { ctx->SetU64(31, (uint)0x1dbc88); ctx->SetS32(5, 3); sub_001DBF50(ctx, ram); Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0)); }
        }
        // Both fields are zero at this point, so with no second argument the result is 1.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            // sub_003C03B0 is called with 28 in register 4, and its register 2 result serves as
            // the record address. sub_001DBE10 writes words at offsets 0 through 24 of it,
            // spanning 28 bytes. Register 6 carries the structure's +68 word into record +20.
            ctx->SetU64(31, (uint)0x1dbc9c); ctx->SetS32(4, 28); sub_003C03B0(ctx, ram); ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetU64(31, (uint)0x1dbcb0);
            // Float 12 regains the saved float argument, which sub_001DBE10 stores at record +16.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20)); sub_001DBE10(ctx, ram);
            // The record address is stored at +12 before the zero test, so a zero address leaves
            // +12 zero and the function returns 0 with +80 untouched.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(4));
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                // Register 2 becomes the pointer at structure +0, and bit 23 of the word at its
                // +20 is extracted; this is the same word sub_001DBDE0 and sub_001DBDF8 read
                // two-bit fields from. For example, 0x00800000 >> 23 & 1 = 1. sub_001DBE98 stores
                // the bit at record +12, since register 4 still holds the record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->SetS32(5, (int)(ctx->GetU32(5) >> 23)); ctx->SetU64(31, (uint)0x1dbcd4); ctx->SetU64(5, ctx->GetU64(5) & 1uL); sub_001DBE98(ctx, ram);
                // sub_001DBEE8 builds the companion from the record at +12 and its result fills
                // +80; sub_001DBD70 runs only after both fields are set, and the result is 1.
                ctx->SetU64(31, (uint)0x1dbcdc); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)); sub_001DBEE8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(2));
                ctx->SetU64(31, (uint)0x1dbce8); ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); sub_001DBD70(ctx, ram); ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Float 20 is restored from the raw bits saved at +48, so the caller's f20 survives.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)); ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBD08 ---------------------------------------------------------------
    public static unsafe void sub_001DBD08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbd08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Register 2 is preset to 1, the result when +80 is zero. When sub_001DC100 is called with
        // the +80 value, register 2 keeps whatever that call leaves.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80)); ctx->SetU64(2, (uint)0x1);
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { ctx->SetU64(31, (uint)0x1dbd24); sub_001DC100(ctx, ram); }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBD30 ---------------------------------------------------------------
    public static unsafe void sub_001DBD30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbd30, ctx, ram)) return;
        // Forwards to sub_001A3E88 with the caller's register 5 moved to register 6 and 9 placed
        // in register 5. Register 4 passes through unchanged, and the callee's register 2 is
        // returned.
        ctx->SetS32(29, ctx->GetS32(29) - 16); ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, (uint)0x1dbd44); ctx->SetS32(5, 9); sub_001A3E88(ctx, ram); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBD50 ---------------------------------------------------------------
    public static unsafe void sub_001DBD50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbd50, ctx, ram)) return;
        // Forwards exactly like sub_001DBD30, but with 10 as the middle argument.
        ctx->SetS32(29, ctx->GetS32(29) - 16); ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, (uint)0x1dbd64); ctx->SetS32(5, 10); sub_001A3E88(ctx, ram); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBD70 ---------------------------------------------------------------
    public static unsafe void sub_001DBD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbd70, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Both paths return 1; when +80 is zero, no call is made and only register 16 is restored.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // sub_001A5760 receives the structure, and its result goes as register 5 to
            // sub_001DBF98 with the +80 value in register 4. sub_001DBFF0 then receives the +80
            // value and the structure's +120 word. +80 is reloaded before each call because
            // register 4 is not preserved across calls.
            ctx->SetU64(31, (uint)0x1dbd94); sub_001A5760(ctx, ram); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetU64(31, (uint)0x1dbda0); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); sub_001DBF98(ctx, ram); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120));
            ctx->SetU64(31, (uint)0x1dbdac); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); sub_001DBFF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(2, (uint)0x1); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBDC0 ---------------------------------------------------------------
    public static unsafe void sub_001DBDC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbdc0, ctx, ram)) return;
        // This leaf function follows the pointer in register 4 and returns the zero-extended byte
        // at +27 of the block it points to; it has no frame and returns through register 31
        // directly.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 27));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBDD0 ---------------------------------------------------------------
    public static unsafe void sub_001DBDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbdd0, ctx, ram)) return;
        // Reads the byte at +28 of the pointed-to block, following the same pointer as
        // sub_001DBDC0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBDE0 ---------------------------------------------------------------
    public static unsafe void sub_001DBDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbde0, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        // Returns bits 29-30. Shifting right by 29 leaves three bits, and the mask drops bit 31;
        // for example, 0xE0000000 >> 29 = 7, and 7 & 3 = 3.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 29)); ctx->SetU64(2, ctx->GetU64(2) & 3uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBDF8 ---------------------------------------------------------------
    public static unsafe void sub_001DBDF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbdf8, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        // Returns bits 21-22; for example, 0x00600000 >> 21 = 3, and 3 & 3 = 3. Bit 23, which
        // sub_001DBC18 reads, is masked off.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 21)); ctx->SetU64(2, ctx->GetU64(2) & 3uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBE10 ---------------------------------------------------------------
    public static unsafe void sub_001DBE10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbe10, ctx, ram)) return;
        // Register 4 is the record, register 5 a source block, register 6 a word and float 12 a
        // value. Words +0, +12 and +24 become zero, +4 copies source +4, and +8 copies source +0.
        // +16 receives the raw float bits and +20 receives register 6; the record is returned in
        // register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0)); ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0)); ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(3));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetFpuBits(12)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBE40 ---------------------------------------------------------------
    public static unsafe void sub_001DBE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbe40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 48); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 17 holds the record and register 16 the flags from register 5; sub_001DBEA0
        // handles the record's +24 object first.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); ctx->SetU64(31, (uint)0x1dbe5c);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); sub_001DBEA0(ctx, ram); ctx->SetU64(16, ctx->GetU64(16) & 1uL);
        // Only bit 0 of the flags is used. Register 16 is restored at once because only register
        // 17 is needed by the optional sub_003C0480 call. With bit 0 clear, register 2 keeps the 1
        // from sub_001DBEA0.
        bool keep = ctx->GetU64(16) == ctx->GetU64(0); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!keep)
        {
            ctx->SetU64(31, (uint)0x1dbe70); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBE98 ---------------------------------------------------------------
    public static unsafe void sub_001DBE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbe98, ctx, ram)) return;
        // Stores register 5 at +12 of register 4 and leaves register 2 unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBEA0 ---------------------------------------------------------------
    public static unsafe void sub_001DBEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbea0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // If +24 is zero, nothing is called and the result is 1.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // The +24 object holds a table address at its +8. The table's signed 16-bit value at
            // +24 is added to the object address to form register 4, and the word at +28 is the
            // function called through RuntimeDispatcher.CallIndirect. For example, an object at
            // 0x1000 with an offset of -8 passes 0xFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, (uint)0x1dbed0); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // +24 is cleared after the call, and the result is 1 whatever the indirect call
            // returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0)); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(2, (uint)0x1); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBEE8 ---------------------------------------------------------------
    public static unsafe void sub_001DBEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbee8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); ctx->SetU64(31, (uint)0x1dbf00); ctx->SetS32(4, 8);
        // sub_003C03B0 receives 8 in register 4. Its result and the argument kept in register 16
        // go to sub_001DBF20 as registers 4 and 5, and that call's register 2 is returned.
        sub_003C03B0(ctx, ram); ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); ctx->SetU64(31, (uint)0x1dbf0c);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_001DBF20(ctx, ram); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBF20 ---------------------------------------------------------------
    public static unsafe void sub_001DBF20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbf20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Zeroes the block's two words at +0 and +4 before calling sub_001A58E8 with the block in
        // register 4 and the caller's register 5 still in place. The block address is returned
        // from register 16, not the callee's result.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0)); ctx->SetU64(31, (uint)0x1dbf3c);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0)); sub_001A58E8(ctx, ram); ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_001DBF50 ---------------------------------------------------------------
    public static unsafe void sub_001DBF50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1dbf50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 48); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); ctx->SetU64(31, (uint)0x1dbf6c);
        // sub_001DBFD0 runs on the object before its words at +0 and +4 are zeroed. As in
        // sub_001DBE40, bit 0 of register 5 then decides whether sub_003C0480 receives the object,
        // and register 2 comes from the last call made.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); sub_001DBFD0(ctx, ram); ctx->SetU64(16, ctx->GetU64(16) & 1uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
        bool keep = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        if (!keep) { ctx->SetU64(31, (uint)0x1dbf84); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); sub_003C0480(ctx, ram); }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
