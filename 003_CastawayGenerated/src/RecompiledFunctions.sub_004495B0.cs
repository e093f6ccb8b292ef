/*
 * Fills the structure whose address arrives in register 4 with data pulled from the object whose
 * address arrives in register 5, working on emulated MIPS registers and guest RAM. A setup call
 * runs on a block at the stack frame base, and sub_003C5DA8 then decides whether any data is read
 * at all. On success each field is fetched through one repeated indirect-call pattern, using a
 * function pointer held in a table the source object points to. Small values are masked into
 * packed bit fields of the destination, and a counted array of 12-byte elements is prepared and
 * filled, each element with its own counted list of 8-byte entries. The block is finished with
 * sub_003D9AB0 on every path that started it, and saved registers are restored before control
 * returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using f32 = System.Single;
using f64 = System.Double;
using s128 = System.Runtime.Intrinsics.Vector128<int>;
using s16 = System.Int16;
using s32 = System.Int32;
using s64 = System.Int64;
using s8 = System.SByte;
using u128 = System.Runtime.Intrinsics.Vector128<uint>;
using u16 = System.UInt16;
using u32 = System.UInt32;
using u64 = System.UInt64;
using u8 = System.Byte;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 5 holds the source object and register 4 the destination. Both are copied into
    /// callee-saved registers 17 and 19 so they survive the many calls below. A zero source makes
    /// the function do nothing but save and restore registers.
    /// </summary>
    public static unsafe void sub_004495B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry at this guest address, the whole
        // body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x004495B0u, ctx, ram)) return;
        // Opens a 176-byte frame on the guest stack pointer (register 29). Offsets 64 to 160 keep
        // saved registers 16 to 22 and offset 48 the return address. Offsets 32 to 47 are scratch
        // slots the reads fill, and offset 0 is the block handed to the sub_003D9xxx calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Saved registers are stored as full 128-bit values because the PS2 general registers are
        // 128 bits wide, so the upper halves survive the calls too.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // Register 0 reads as zero on MIPS, so adding it is a plain copy; here the source object
        // moves into register 17.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        // A zero source pointer skips straight to the shared epilogue that restores the saved
        // registers.
        var c = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        if (!c)
        {
            // Before each call, register 31 is loaded with the guest address that call returns to,
            // as a MIPS jump-and-link would. The callee then hands that value to OnReturn, as this
            // function does at its own end.
            ctx->SetU64(31, 4494824UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The block at the frame base goes to sub_003D9A80 first. The same address is passed
            // to each later sub_003D9xxx call and to sub_003C5DA8.
            sub_003D9A80(ctx, ram);
            // Register 6 gets a constant built from this upper half, with its low 16 bits ORed in
            // a few lines below.
            ctx->SetS32(6, 1397030912);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 22100UL);
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 4494852UL);
            ctx->SetS32(8, 1);
            // sub_003C5DA8 receives the stack block, the source object, that constant, and 1 in
            // registers 7 and 8. A zero result in register 2 takes the short path, which only
            // finishes the block with sub_003D9AB0(block, 2).
            sub_003C5DA8(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4494872UL);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 4494888UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // On a nonzero result, sub_003D9B48 is called on the block, and the word it leaves
                // at frame offset 16 supplies the low 24 bits of the destination word at offset
                // 16.
                sub_003D9B48(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // Mask 0x00FFFFFF (16711680 | 65535) keeps the low 24 bits of the stack word, and
                // 0xFF000000 keeps the top byte already in the destination. Merging 0x12345678
                // with a kept 0xAB000000 gives 0xAB345678.
                ctx->SetS32(2, 16711680);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                ctx->SetS32(5, -16777216);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                // Register 16 addresses the one-byte scratch slot at frame offset 32, which serves
                // as the target of most one-byte reads below.
                ctx->SetS32(16, ctx->GetS32(29) + 32);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetU32(3));
                ctx->SetS32(6, 1);
                // Every indirect call follows this pattern. The word at source offset 40 points to
                // a table. The signed 16-bit value at table offset 24 is added to the source
                // address to form register 4, and the word at table offset 28 is the function
                // called. Register 5 is the address whose contents are used after the call, and
                // register 6 a length matching that slot's size.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                // The table pointer is reloaded before every call rather than kept, so a change a
                // callee makes to source offset 40 is seen by the next call.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                var func0 = ctx->GetU32(2);
                ctx->SetU64(31, 4494956UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(func0, ctx, ram);
                // The byte at offset 32 is masked to 5 bits and shifted to bits 16 to 20. Mask
                // 0xFFE0FFFF clears exactly those bits in the destination word at offset 20, so a
                // byte of 0x25 stores 5 there, giving 0x00050000.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, -2097152);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetS32(5, ctx->GetS32(29) + 33);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                ctx->SetS32(6, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                var func1 = ctx->GetU32(2);
                ctx->SetU64(31, 4495020UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(func1, ctx, ram);
                // The second byte lands at frame offset 33 and is read signed. If it is zero,
                // every remaining field, including the arrays, is left untouched and only
                // sub_003D9AB0 runs.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33u));
                var cond_0 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond_0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(6, 1);
                    // Register 18 starts at zero and later serves as the outer loop index.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func2 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495060UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func2, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    // Two bits go to bits 21 and 22 of the word at offset 20, which mask
                    // 0xFF9FFFFF clears first.
                    ctx->SetS32(2, -6356992);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetU64(3, ctx->GetU64(3) & 3UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 21);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func3 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495124UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func3, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    // Five bits go to bits 24 to 28 under mask 0xE0FFFFFF; 31 << 24 gives
                    // 0x1F000000, which stays inside those bits.
                    ctx->SetS32(2, -520159232);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func4 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495188UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func4, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    // Two bits go to bits 29 and 30 under mask 0x9FFFFFFF. With the earlier
                    // fields, bits 16 to 31 of the word at offset 20 are now filled except 23 and
                    // 31, which are set further down.
                    ctx->SetS32(2, -1610678272);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetU64(3, ctx->GetU64(3) & 3UL);
                    ctx->SetS32(5, ctx->GetS32(29) + 34);
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 29);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func5 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495252UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func5, ctx, ram);
                    // This read targets destination offsets 20 and 21 directly with length 2. On
                    // the little-endian PS2 these are the low half of the word whose upper bit
                    // fields were just packed, so those fields stay in place.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(5, ctx->GetS32(19) + 20);
                    ctx->SetS32(6, 2);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func6 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495280UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func6, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func7 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495308UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func7, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(4, -128);
                    // Seven bits go into bits 0 to 6 of the word at offset 24; mask -128 is
                    // 0xFFFFFF80 and keeps everything else.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & 127UL);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func8 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495364UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func8, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    // One bit goes to bit 23 of the word at offset 20 under mask 0xFF7FFFFF.
                    ctx->SetS32(2, -8454144);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 23);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func9 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495428UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func9, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    // Two bits go to bits 7 and 8 of the word at offset 24; mask -385 is
                    // 0xFFFFFE7F, which clears exactly those two bits.
                    ctx->SetS32(4, -385);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & 3UL);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 7);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func10 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495488UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func10, ctx, ram);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(3, 2147418112);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    // Shifting left by 31 within 32 bits keeps only the byte's lowest bit, which
                    // lands in bit 31 under mask 0x7FFFFFFF. A byte of 3 therefore sets bit 31
                    // just as 1 does, and 2 leaves it clear.
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 31);
                    // This and the next two reads put one byte each straight into destination
                    // offsets 26, 27 and 28.
                    ctx->SetS32(5, ctx->GetS32(19) + 26);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func11 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495548UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func11, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(5, ctx->GetS32(19) + 27);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func12 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495576UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func12, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(5, ctx->GetS32(19) + 28);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func13 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495604UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func13, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    // A 4-byte count is read into frame offset 36; it is the number of 12-byte
                    // elements handled below.
                    ctx->SetS32(5, ctx->GetS32(29) + 36);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func14 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495632UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func14, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetS32(4, ctx->GetS32(19) + 32);
                    ctx->SetU64(31, 4495648UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_0044E358 receives destination offset 32, the count and zero. The word at
                    // destination offset 32 is then read as the base of the elements.
                    sub_0044E358(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    var cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 21 addresses frame offset 44 for the final 4-byte read after the
                    // loops.
                    ctx->SetS32(21, ctx->GetS32(29) + 44);
                    if (!cond_1)
                    {
                        // Register 22 holds the element stride of 12 used by the multiply.
                        ctx->SetS32(22, 12);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        while (true)
                        {
                            // The product is also stored to LO and HI, as a MIPS mult would. Only
                            // its low 32 bits in register 8 form the offset, so index 3 gives 36.
                            var mult = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                            ctx->LO = (ulong)(int)mult;
                            ctx->HI = (ulong)(int)(mult >> 32);
                            ctx->SetS32(8, (int)mult);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                            ctx->SetS32(20, ctx->GetS32(18) + 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                            ctx->SetS32(5, ctx->GetS32(29) + 40);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                            ctx->SetS32(6, 4);
                            // Register 18 changes from index to element address (base plus index
                            // times 12), which is why register 20 keeps index plus 1 for the loop
                            // test.
                            ctx->SetS32(18, ctx->GetS32(7) + ctx->GetS32(8));
                            var func15 = ctx->GetU32(2);
                            ctx->SetU64(31, 4495712UL);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(func15, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 4495732UL);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_0044E168 receives the element address, the 4-byte inner count
                            // read into frame offset 40, and zero. Register 16 restarts at zero as
                            // the inner index.
                            sub_0044E168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            // The inner count is read again from offset 40 after the call, and
                            // zero skips the inner loop. Register 2 is reloaded with the outer
                            // count from offset 36 for the outer test.
                            var cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            if (!cond_2)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                                while (true)
                                {
                                    // Each entry gets an 8-byte read at the element's first word
                                    // plus index times 8, so entry 2 lands at base plus 16. The
                                    // base is reread every pass.
                                    ctx->SetS32(7, (int)ctx->GetU32(16) << 3);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    ctx->SetS32(6, 8);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
                                    var func16 = ctx->GetU32(2);
                                    ctx->SetU64(31, 4495788UL);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(func16, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                    // The inner loop ends once the incremented index is no longer
                                    // below the inner count, which is reread from offset 40 after
                                    // every call. The comparison is unsigned.
                                    ctx->SetU64(3, (ctx->GetU64(16) < ctx->GetU64(3)) ? 1UL : 0UL);
                                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            }
                            // The index comes back from register 20, and the outer loop repeats
                            // while it stays below the outer count. It tests after each pass, so
                            // it is entered only because the count was nonzero.
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(2)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var func17 = ctx->GetU32(2);
                    ctx->SetU64(31, 4495852UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func17, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                    // sub_004127D8 receives the fixed address 5832704 plus 3768, the word read
                    // into frame offset 44, and zeros in registers 6 and 7.
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, ctx->GetS32(4) + 3768);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 4495876UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    // The result of sub_004127D8 in register 2 becomes the word at destination
                    // offset 44.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44u, ctx->GetU32(2));
                }
                // Both the full path and the path cut short by a zero byte at offset 33 finish the
                // block here with sub_003D9AB0(block, 2).
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4495892UL);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
        }
        // Registers 16 to 22 and the return address are reloaded from the same slots used on
        // entry, and the 176 bytes are released. The zero-source path arrives here directly.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control goes back to the guest return address through the dispatcher, not by the C#
        // return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
