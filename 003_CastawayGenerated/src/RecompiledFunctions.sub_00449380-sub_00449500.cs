/*
 * Two routines work on guest MIPS register state (ctx) and guest memory (ram), with register 29 as
 * the stack pointer, 31 as the return address and 0 as a constant zero. sub_00449380 takes a
 * destination in register 4 and a source in register 5. When the source is nonzero it opens a
 * stack-resident buffer, reads a 4-byte count through an indirect function on the source, then
 * reads that many records of one byte plus four bytes, appending each 8-byte record to a growable
 * array inside the destination. sub_00449500 resets fields of the object in register 4, calls
 * sub_00457EA0 on its sub-object at offset 32 and returns the object in register 2. Both save
 * callee registers on the stack first and restore them before OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
// Function: sub_00449380 (0x00449380)
public static void sub_00449380(CpuContext* ctx, byte* ram)
{
            // When the dispatcher reports this entry as handled, the body is skipped and no stack
            // frame is made.
            if (RuntimeDispatcher.CheckEntry(0x00449380, ctx, ram)) return;

    // Reserves a 160-byte frame: registers 16 to 20 at offsets 80 to 144, the return address at
    // 64, and offsets 0 to 63 as the local buffer passed as register 4 to the helpers.
    ctx->SetS32(29, ctx->GetS32(29) + -160);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
    // Register 16 keeps the source (incoming register 5) and register 18 the destination (incoming
    // register 4) across every call below.
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
    // A zero source skips all work and falls straight through to the restore.
    bool sourceIsNull = ctx->GetU64(16) == ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
    if (!sourceIsNull)
    {
        // Register 31 is set to the address after each call site before every call, so the
        // callee's OnReturn resumes here.
        ctx->SetU64(31, 4494256UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9A80(ctx, ram);
        ctx->SetS32(6, 1396768768);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 21331UL);
        ctx->SetS32(7, 2);
        ctx->SetU64(31, 4494284UL);
        ctx->SetS32(8, 2);
        // Opens the source into the stack buffer, with the constant 1396768768 | 21331 and two
        // values of 2 as further arguments; a zero result in register 2 means failure.
        sub_003C5DA8(ctx, ram);
        bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!found)
        {
            ctx->SetU64(31, 4494300UL);
            ctx->SetS32(5, 2);
            // On failure this closes the buffer with argument 2 and restores register 16 before
            // jumping, which is why the Epilogue label sits after the reload of register 16.
            sub_003D9AB0(ctx, ram);
            var takeBranch = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (takeBranch != 0) goto Epilogue;
        }
        ctx->SetU64(31, 4494316UL);
        // Register 20 is the loop index and starts at 0.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003D9B48(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(2, 16711680);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        ctx->SetS32(5, -16777216);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
        // Takes the low 24 bits from the stack word at offset 16 (mask 16711680 | 65535 =
        // 0x00FFFFFF) and keeps the top 8 bits of destination offset 16 (mask 0xFF000000). For
        // example, 0xAB000000 merged with 0x12345678 gives 0xAB345678.
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(4));
        ctx->SetS32(6, 4);
        // The object at source+40 holds a signed 16-bit adjustment at +24, added to the source as
        // register 4, and a function address at +28. The arguments are sp+48 and length 4, and the
        // call yields the record count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint countReadTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4494384UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(countReadTarget, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // The count is compared signed, so a zero or negative count runs no iterations.
        bool noEntries = ctx->GetS64(3) <= 0L;
        ctx->SetS32(19, ctx->GetS32(29) + 32);
        if (!noEntries)
        {
            // Register 17 points at destination+20, an array header whose current end is at +4
            // (destination+24) and whose capacity end is at +8 (destination+28).
            ctx->SetS32(17, ctx->GetS32(18) + 20);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint firstReadTarget = ctx->GetU32(2);
                ctx->SetU64(31, 4494432UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // Reads one byte into sp+32, then four bytes into sp+36, using the same indirect
                // scheme.
                RuntimeDispatcher.CallIndirect(firstReadTarget, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                ctx->SetS32(5, ctx->GetS32(29) + 36);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint secondReadTarget = ctx->GetU32(2);
                ctx->SetU64(31, 4494460UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondReadTarget, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                // An unsigned end < capacity-end test chooses between an in-place append and the
                // grow call.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool noRoom = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!noRoom)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(2));
                    // Copies the 8 bytes at sp+32..39 to the old end with left/right load and
                    // store pairs, after the end has been advanced by 8; bytes 33 to 35 keep
                    // whatever the stack held.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram,  2, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram,  2, ctx->GetU32(3));
                    var skipGrow = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    if (skipGrow != 0) goto NextEntry;
                }
                ctx->SetU64(31, 4494528UL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // On the grow path, register 4 is the array header, register 5 still holds its end
                // from the comparison and register 6 points at the record at sp+32.
                sub_0044DF80(ctx, ram);
                // The count is reloaded from sp+48 on each pass, since register 2 has been
                // overwritten.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
NextEntry:
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                // The loop continues while the signed index is below the count.
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            }
        }
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4494560UL);
        ctx->SetS32(5, 2);
        // Closes the stack buffer with argument 2, matching the failure path.
        sub_003D9AB0(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
Epilogue:
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetS32(29, ctx->GetS32(29) + 160);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

// Function: sub_00449500 (0x00449500)
public static void sub_00449500(CpuContext* ctx, byte* ram)
{
            if (RuntimeDispatcher.CheckEntry(0x00449500, ctx, ram)) return;

    // Makes a 32-byte frame with the return address at 0 and register 16 at 16; register 16 holds
    // the object for the whole routine.
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetS32(3, -128);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
    ctx->SetS32(6, -16777216);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, -385);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 20u, (ushort)ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
    // The word at +24 is ANDed with -128, -385 and -513, which clears bits 0 to 9.
    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
    ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(6));
    ctx->SetS32(3, -513);
    ctx->SetS32(6, 1);
    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12u, (ushort)ctx->GetU32(6));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
    ctx->SetS32(4, 16777216);
    ctx->SetS32(3, 33488896);
    // Re-reads the halfword just zeroed at +20 and stores it as a full word, so offsets 20 to 23
    // all end up zero.
    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 20u));
    // For the word at +16, AND 0xFF000000, OR 16777216 (0x01000000), then AND 0x01FFFFFF (33488896
    // | 65535) leaves exactly 0x01000000 whatever the prior value.
    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
    ctx->SetS32(2, 5242880);
    ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
    // 5242880 + 22416 gives the address 0x505790, which is written to offset 0.
    ctx->SetS32(2, ctx->GetS32(2) + 22416);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 14u, (ushort)ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(16) + 32);
    // On the PS2's little-endian layout, zeroing bytes 26 and 27 also clears the upper 16 bits of
    // the word written at +24, so only its bits 10 to 15 survive.
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)ctx->GetU32(0));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(0));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 28u, (byte)ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(6));
    ctx->SetU64(31, 4494740UL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
    // Called with register 4 set to object+32, before offset 44 is cleared.
    sub_00457EA0(ctx, ram);
    // Returns the object pointer in register 2.
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
