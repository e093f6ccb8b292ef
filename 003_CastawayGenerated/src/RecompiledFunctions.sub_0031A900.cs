/*
 * Builds a five-entry lookup in the object whose address arrives in register 4. It first zeroes
 * five word slots at offset 0x394 and five byte slots at offset 0x3A8. Then, for each of five keys
 * read from a word table in RAM, it scans a record array for the first record whose word at offset
 * 0xC equals the key. A match stores the record's address in that key's word slot and the record's
 * index in its byte slot. A key with no match leaves both slots zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS functions.  Each method is a C# translation of a
/// MIPS function.  At each function entry the method first calls
/// <see cref="RuntimeDispatcher.CheckEntry"/>; on a <c>true</c> it returns
/// immediately without running the translated body.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <remarks>Address: 0x0031A900</remarks>
    public static unsafe void sub_0031A900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0031A900, ctx, ram))
            return;
        // 0x0031A900
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x17C));
        ctx->SetS32(24, ctx->GetS32(4) + 0x394);
        // Register 24 holds the base of the word slots and register 5 the base of the byte slots.
        // Both bases are reused by the search below.
        ctx->SetS32(5, ctx->GetS32(4) + 0x3A8);
        ctx->SetS32(8, (int)0);
        // The record descriptor is reached through two loads, from offset 0x17C and then 0x4C. It
        // holds the record base at offset 0 and the record count at offset 4.
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C));
        ctx->SetS32(6, ctx->GetS32(5) + (int)0);
        ctx->SetS32(3, ctx->GetS32(24) + (int)0);
        // 0x0031A92C - do
        do
        {
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (int)0);
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)0);
            // The byte address in register 2 is taken before the increment, so the five passes
            // clear bytes +0 through +4.
            ctx->SetS32(2, ctx->GetS64(8) < 0x5 ? 1 : 0);
            // 0x0031A95C
            ctx->SetS32(3, ctx->GetS32(3) + 0x4);
            // 0x0031A960 - bne
        } while (ctx->GetS32(2) != (int)0);
        // 0x0031A964
        // 0x0031A964
        // 0x0031A964
        ctx->SetS32(2, 0x4A0000);
        ctx->SetS32(25, ctx->GetS32(6) + (int)0);
        // 0x4A0000 - 0x5588 = 0x49AA78 is the address of the first key. Each outer pass advances
        // it by 4.
        ctx->SetS32(15, ctx->GetS32(2) + -0x5588);
        ctx->SetS32(8, (int)0);
        // 0x0031A968 - do
        do
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 0x4));
            // A count of zero or less skips the scan, so this key's slots stay zero.
            ctx->SetS32(2, ctx->GetS64(9) <= (int)0 ? 1 : 0);
            ctx->SetS32(6, (int)0);
            // 0x0031A98C - bne
            if (ctx->GetS64(2) == (int)0)
            {
                // @addr=0x0031A990
                ctx->SetS32(12, (int)ctx->GetU32(8) << 0x2);
                // Register 12 is the key index times 4, used as the word-slot offset. Register 13
                // is the matching byte slot.
                ctx->SetS32(10, ctx->GetS32(15) + (int)0);
                ctx->SetS32(11, ctx->GetS32(24) + (int)0);
                ctx->SetS32(13, ctx->GetS32(25) + ctx->GetS32(8));
                ctx->SetS32(7, (int)0);
                // 0x0031A9A8 - do
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + (int)0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + (int)0));
                    // Records are 0x84 bytes apart, so record 2 starts at base + 0x108.
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xC));
                    // 0x0031A9E4 - beq
                    if (ctx->GetS64(3) == ctx->GetS64(4))
                    {
                        // 0x0031A9E8
                        ctx->SetS32(3, ctx->GetS32(11) + ctx->GetS32(12));
                        // If this key's word slot is already nonzero, the function returns at once
                        // and the remaining keys are never searched.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (int)0));
                        // 0x0031A9F0 - bne
                        if (ctx->GetS32(2) != (int)0)
                        {
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                        // @addr=0x0031AA78
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (int)0, ctx->GetU32(5));
                        // Register 6 grows only on misses, so it holds the matching record's
                        // index. That index is stored truncated to a byte.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(13) + (int)0, (byte)ctx->GetU32(6));
                        break;
                    }
                    else
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 0x1);
                    }
                    ctx->SetS32(2, ctx->GetS64(6) < ctx->GetS64(9) ? 1 : 0);
                    // 0x0031AA00
                    ctx->SetS32(7, ctx->GetS32(7) + 0x84);
                    // 0x0031AA04
                    // 0x0031AA08 - bne
                } while (ctx->GetS32(2) != (int)0);
                // 0x0031AA0C
                // 0x0031AA0C
            } // 0x0031AA0C
            // 0x0031AA0C
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            // The outer loop makes five passes, one for each key index 0 through 4.
            ctx->SetS32(2, ctx->GetS64(8) < 0x5 ? 1 : 0);
            // 0x0031AA10
            ctx->SetS32(15, ctx->GetS32(15) + 0x4);
            // 0x0031AA14
            // 0x0031AA18 - bne
        } while (ctx->GetS32(2) != (int)0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
