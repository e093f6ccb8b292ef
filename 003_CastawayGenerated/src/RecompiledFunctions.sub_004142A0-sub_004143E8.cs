/*
 * Each method runs one routine against a shared register context and a byte pointer into emulated
 * memory. It takes inputs in registers 4 to 6 and leaves its result in register 2, with register
 * 29 as stack pointer, register 31 as return address and register 0 as constant zero. A method
 * first passes its own entry address to RuntimeDispatcher.CheckEntry and skips its body when that
 * reports true; otherwise it ends by handing register 31 to OnReturn. Routines that call a sibling
 * load register 31 with the address after the call, save registers 16 to 18 and 31 in a frame
 * below register 29, and reload them before returning. The routines cover a word store, a
 * lower-bound walk over linked nodes keyed at offset 16, small wrappers around other routines, and
 * a table-driven nibble shuffle.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores the low 32 bits of register 5 at the address in register 4 and returns that same
    /// address in register 2.
    /// </summary>
    public static unsafe void sub_004142A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4276896u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the nodes reachable from the root word at register 5 + 12 for the key word at the
    /// address in register 6. It writes either the matching node or the end marker (register 5 + 4)
    /// to the word at register 4, then returns register 4 in register 2.
    /// </summary>
    public static unsafe void sub_004142B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4276912u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5) + 12)));
        bool b2 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 7 starts as the end marker and changes only when the walk meets a node whose
        // key is not below the target. An empty root or a target above every visited key therefore
        // leaves it equal to the marker.
        ctx->SetS32(7, (int)(ctx->GetU64(5) + 4));
        if (!b2)
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(6))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 16)));
            while (true)
            {
                // This is an unsigned test of node key < target. With target 5, a node keyed 3
                // follows the link at offset 0, while a node keyed 7 is remembered in register 7
                // and the walk follows offset 4. A zero link ends the walk, and register 7 then
                // holds the last node met whose key was not below the target.
                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(8)) ? (ulong)1 : (ulong)0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3))));
                }
                else
                {
                    ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(7) + 4)));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 16)));
            }
        }
        // Register 5 becomes the same end marker that register 7 started with, so equality below
        // means no node was remembered.
        ctx->SetS32(5, (int)(ctx->GetU64(5) + 4));
        if (ctx->GetU64(7) == ctx->GetU64(5))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(5));
        }
        else
        {
            // A remembered node counts as a match only when the target is not below its key. With
            // target 5 and key 7, the test 5 < 7 is true and the end marker is written instead.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(6))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(7) + 16)));
            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? (ulong)1 : (ulong)0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(5));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(7));
            }
        }
        // Returns the destination address from register 4 in register 2.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the pointer stored at register 4 and returns that pointer plus 16, the offset at which
    /// the search above reads node keys.
    /// </summary>
    public static unsafe void sub_00414310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277008u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4))));
        ctx->SetS32(2, (int)(ctx->GetU64(2) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 5242880 + 7936 = 5250816 into the first word of the object at register 4, then calls
    /// sub_00452460 with that object and zero. It calls sub_00414378 on the object only when bit 0
    /// of the incoming register 5 is set.
    /// </summary>
    public static unsafe void sub_00414320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277024u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS64(29) + -48));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetU64(2) + 7936));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 16), ctx->GetVec(17));
        // Registers 16 and 17 keep the second argument and the object across the call, which is
        // why their caller values were saved first.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(17)), ctx->GetU32(2));
        ctx->SetU64(31, 4277068u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00452460(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(16) & 1u));
        // The flag test is taken before register 16 is reloaded from the frame, because the reload
        // overwrites the masked bit.
        bool b2 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 32)));
        if (!b2)
        {
            ctx->SetU64(31, 4277088u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00414378(ctx, ram);
            // Reloaded again after the call so that register 16 holds the caller's value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
        ctx->SetS32(29, (int)(ctx->GetU64(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes register 4 to sub_003BD250, then calls sub_003BFF60 with that call's result in
    /// register 4 and the original register 4 in register 5. Register 2 is left as sub_003BFF60 set
    /// it.
    /// </summary>
    public static unsafe void sub_00414378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277112u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS64(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4277132u);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4277144u);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
        ctx->SetS32(29, (int)(ctx->GetU64(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0040F268 with 1 and 65535; it differs from sub_004143C8 only in the first
    /// argument.
    /// </summary>
    public static unsafe void sub_004143A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277160u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS64(29) + -16));
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4277180u);
        ctx->SetU64(5, (ctx->GetU64(0) | 65535u));
        sub_0040F268(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
        ctx->SetS32(29, (int)(ctx->GetU64(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0040F268 with 0 and 65535, using a 16-byte frame that only keeps register 31
    /// across the call.
    /// </summary>
    public static unsafe void sub_004143C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277192u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS64(29) + -16));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4277212u);
        ctx->SetU64(5, (ctx->GetU64(0) | 65535u));
        sub_0040F268(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
        ctx->SetS32(29, (int)(ctx->GetU64(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds 256 bytes at register 5 from four consecutive 64-byte blocks starting at register 4.
    /// Each output byte packs two 4-bit values chosen from the current block by a pair of words
    /// from the table at 4849664 - 400 = 4849264. Register 2 returns 0.
    /// </summary>
    public static unsafe void sub_004143E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4277224u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS64(29) + -48));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 32), ctx->GetVec(16));
        ctx->SetU64(11, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetVec(18));
        ctx->SetU64(13, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(18, (int)(ctx->GetS64(2) + -400));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Register 15 is the 4-bit mask, shifted into place for each nibble. Register 17 (-16, low
        // nibble clear) keeps only the high nibble of the second value.
        ctx->SetS32(15, 15);
        ctx->SetS32(17, -16);
        bool b5;
        do
        {
            // Register 10 counts table entries. Blocks 0 and 2 start at entry 0 and blocks 1 and 3
            // at entry 128, and each block consumes 128 entries, two per output byte over 16
            // groups of 4 bytes.
            ctx->SetU64(2, (ctx->GetU64(3) & 1u));
            ctx->SetS32(25, (int)(ctx->GetU64(3) + 1));
            ctx->SetS32(10, (int)((uint)ctx->GetU64(2) << 7));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(24, (int)(ctx->GetU64(11) + 64));
            ctx->SetS32(2, (int)((uint)ctx->GetU64(10) << 2));
            bool b2;
            do
            {
                ctx->SetS32(14, (int)(ctx->GetU64(3) + 1));
                // Register 9 is rebuilt from the entry count at the start of each group of four
                // bytes, giving table base + 4 × register 10.
                ctx->SetS32(9, (int)(ctx->GetU64(2) + ctx->GetU64(18)));
                ctx->SetU64(12, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool b1;
                do
                {
                    // Each table entry names one nibble: entry >> 1 is the byte offset in the
                    // current block, and entry & 1 selects the high half (shift 4) or the low half
                    // (shift 0). With entries 9 and 2 and block bytes 4 = 0xAB and 1 = 0xCD, the
                    // low nibble is 0xA, the high nibble is 0xD, and 0xDA is written.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(9))));
                    ctx->SetS32(8, (int)(ctx->GetU64(16) + ctx->GetU64(13)));
                    ctx->SetS32(9, (int)(ctx->GetU64(9) + 4));
                    ctx->SetS32(12, (int)(ctx->GetU64(12) + 1));
                    ctx->SetS32(2, (int)((uint)ctx->GetU64(4) >> 1));
                    ctx->SetU64(7, (ctx->GetU64(4) & 1u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(9))));
                    ctx->SetS32(2, (int)(ctx->GetU64(11) + ctx->GetU64(2)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU64(2))));
                    ctx->SetS32(7, (int)((uint)ctx->GetU64(7) << 2));
                    ctx->SetS32(2, (int)((uint)ctx->GetU64(4) >> 1));
                    ctx->SetS32(9, (int)(ctx->GetU64(9) + 4));
                    ctx->SetS32(3, (int)(ctx->GetU64(11) + ctx->GetU64(2)));
                    ctx->SetU64(4, (ctx->GetU64(4) & 1u));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU64(3))));
                    ctx->SetS32(4, (int)((uint)ctx->GetU64(4) << 2));
                    ctx->SetS32(6, (int)((uint)ctx->GetU64(15) << (int)(ctx->GetU64(4) & 31)));
                    ctx->SetS32(3, (int)((uint)ctx->GetU64(15) << (int)(ctx->GetU64(7) & 31)));
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(6)));
                    ctx->SetU64(5, (ctx->GetU64(5) & ctx->GetU64(3)));
                    // The arithmetic shifts give the same result as logical ones here, because the
                    // masked values never exceed 0xF0.
                    ctx->SetS32(2, ((int)ctx->GetU64(2) >> (int)(ctx->GetU64(4) & 31)));
                    ctx->SetS32(5, ((int)ctx->GetU64(5) >> (int)(ctx->GetU64(7) & 31)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 255u));
                    ctx->SetS32(10, (int)(ctx->GetU64(10) + 2));
                    ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 4));
                    ctx->SetS32(13, (int)(ctx->GetU64(13) + 1));
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
                    ctx->SetU64(3, ((ctx->GetU64(12) < 4) ? (ulong)1 : (ulong)0));
                    ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(2)));
                    // The loop flag is computed before the byte store, so every pass still writes
                    // its byte, four per group.
                    b1 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU64(8)), (byte)ctx->GetU64(5));
                } while (b1);
                ctx->SetU64(3, (ctx->GetU64(14) + ctx->GetU64(0)));
                ctx->SetU64(2, ((ctx->GetU64(3) < 16) ? (ulong)1 : (ulong)0));
                b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetU64(10) << 2));
            } while (b2);
            ctx->SetU64(3, (ctx->GetU64(25) + ctx->GetU64(0)));
            ctx->SetU64(2, ((ctx->GetU64(3) < 4) ? (ulong)1 : (ulong)0));
            b5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 11 advances to the next 64-byte block only after all 64 bytes from the
            // current block are written.
            ctx->SetU64(11, (ctx->GetU64(24) + ctx->GetU64(0)));
        } while (b5);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 32)));
        // Restores registers 16 to 18 from the frame and clears register 2, so the routine returns
        // 0.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 16)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29))));
        ctx->SetS32(29, (int)(ctx->GetU64(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
