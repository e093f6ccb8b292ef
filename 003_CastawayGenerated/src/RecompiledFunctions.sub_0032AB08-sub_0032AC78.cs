/*
 * Two routines run against an emulated register file and RAM. Each saves registers 16–18 and the
 * return address in a 64-byte stack frame and hands the return address to
 * RuntimeDispatcher.OnReturn. sub_0032AB08 walks a zero-terminated string of 16-bit units at
 * register 5 and rewrites each unit into the buffer at register 6, whose byte capacity is register
 * 7; it returns the written byte count in register 2. Letters and digits are encoded
 * arithmetically, and other units go through a key/value table reached through the result of
 * sub_00455030. sub_0032AC78 replaces the pointer kept at offset 372 of the object in register 4
 * with the one in register 5, notifies the old and new objects through several callees, and
 * refreshes halfwords in global structures.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments follow the MIPS register convention: register 4 is an object whose word at
        /// offset 404 is passed to sub_00455030, 5 is the source string, 6 is the destination and 7
        /// is the destination size in bytes.
        /// </summary>
        public static void sub_0032AB08(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the whole body is skipped, including the
            // frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0032AB08, ctx, ram)) return;
            { ctx->SetS32(29, ctx->GetS32(29) + -64); }
            // Registers 16–18 are preserved at full 128-bit width because they are reused to hold
            // the source, destination and capacity across the call below.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            { ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); }
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            { /* lui $5, 78 */ ctx->SetS32(5, 78 << 16); }
            // The return address is saved before the jal overwrites register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            { ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0)); }
            { ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); }
            { ctx->SetS32(5, ctx->GetS32(5) + -25320); }
            { /* jal 0x00455030 */ ctx->SetU64(31, 3320632ul); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 404)); sub_00455030(ctx, ram); }
            { ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); }
            { ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); }
            { ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); }
            { ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); }
            { ctx->SetU64(2, ctx->GetU64(18) < 4 ? 1u : 0u); }
            // Below 4 bytes of capacity there is no room for one unit plus a terminator, so
            // conversion is skipped and the function returns 0.
            bool tooShort = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The first destination unit is zeroed before any capacity or content test, so an
            // unconverted result reads as an empty string.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), ((ushort)(ctx->GetU32(0))));
            if (!tooShort)
            {
                { ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))); }
                // An empty source string leaves only that leading zero in place and returns 0.
                bool emptySource = ctx->GetU64(2) == ctx->GetU64(0);
                { ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0)); }
                if (!emptySource)
                {
                    { ctx->SetS32(14, (short)10); }
                    bool more;
                    // Register 11 is the source byte offset and register 10 the unit index, and
                    // both advance by one unit per pass, so each source unit yields exactly one
                    // output unit; register 5 counts the remaining capacity down by 2 bytes per
                    // unit.
                    do
                    {
                        { ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(16)); }
                        { ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))); }
                        { ctx->SetS32(2, ctx->GetS32(3) + -65); }
                        { ctx->SetU64(2, (ctx->GetU64(2) < 26) ? 1u : 0u); }
                        // Uppercase A–Z (65–90) map to code+31. Register 7 is preset to 38529, and
                        // that value is emitted when a table lookup finds no key.
                        bool upper = !(ctx->GetU64(2) == ctx->GetU64(0));
                        { ctx->SetU64(7, ctx->GetU64(0) | 38529); }
                        bool lookup = false;
                        if (upper)
                        {
                            { ctx->SetS32(2, ctx->GetS32(3) + 31); }
                        }
                        else
                        {
                            { ctx->SetS32(2, ctx->GetS32(3) + -97); }
                            { ctx->SetU64(2, (ctx->GetU64(2) < 26) ? 1u : 0u); }
                            // Lowercase a–z map to code+32, digits 0–9 map to code+31 below, and
                            // any other unit takes the table path.
                            bool lower = !(ctx->GetU64(2) == ctx->GetU64(0));
                            { ctx->SetS32(2, ctx->GetS32(3) + 32); }
                            if (!lower)
                            {
                                { ctx->SetS32(2, ctx->GetS32(3) + -48); }
                                { ctx->SetU64(2, (ctx->GetU64(2) < 10) ? 1u : 0u); }
                                // Only units outside all three ranges reach here; they are masked
                                // to 16 bits to compare against table keys.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    { ctx->SetU64(3, ctx->GetU64(3) & 65535); }
                                    lookup = true;
                                }
                                else
                                {
                                    { ctx->SetS32(2, ctx->GetS32(3) + 31); }
                                }
                            }
                        }
                        // Arithmetic encoding shifts the mapped value left 8, truncates it to 16
                        // bits and ORs in 130. Example: 'A' (65) maps to 96, 96<<8 is 24576, and
                        // ORing 130 gives 24706; 'a' (97) maps to 129 and gives 33154.
                        if (!lookup)
                        {
                            { ctx->SetS32(9, ctx->GetS32(5) + -2); }
                            { ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 8)); }
                            { ctx->SetS32(8, ctx->GetS32(10) + 1); }
                            { ctx->SetU64(7, ctx->GetU64(2) & 65535); }
                            { ctx->SetU64(7, ctx->GetU64(7) | 130); }
                        }
                        else
                        {
                            // A unit equal to 10 (held in register 14) is copied through unchanged
                            // by re-reading it from the source.
                            bool notLineBreak = !(ctx->GetU64(3) == ctx->GetU64(14));
                            { ctx->SetS32(9, ctx->GetS32(5) + -2); }
                            if (!notLineBreak)
                            {
                                { ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))); }
                                { ctx->SetS32(8, ctx->GetS32(10) + 1); }
                            }
                            else
                            {
                                { ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); }
                                // A table count of zero or less skips the search, so 38529 is
                                // emitted.
                                bool emptyTable = ctx->GetS64(13) <= 0L;
                                { ctx->SetS32(8, ctx->GetS32(10) + 1); }
                                if (!emptyTable)
                                {
                                    { ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(12))); }
                                    // Each table entry is 4 bytes, with the key halfword at +0 and
                                    // the output halfword at +2; entry 0 is tested before the
                                    // loop.
                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        { ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(12) + 2)); }
                                    }
                                    else
                                    {
                                        { ctx->SetS32(6, ctx->GetS32(6) + 1); }
                                        bool found = false;
                                        // The linear scan starts at entry 1 and reuses register 5
                                        // as the entry address, which is harmless because register
                                        // 5 is reloaded from register 9 after the lookup.
                                        while (true)
                                        {
                                            { ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(13)) ? 1u : 0u); }
                                            bool done = ctx->GetU64(2) == ctx->GetU64(0);
                                            { ctx->SetS32(2, (int)(((uint)(ctx->GetU32(6))) << 2)); }
                                            if (done) break;
                                            { ctx->SetS32(3, ctx->GetS32(11) + ctx->GetS32(16)); }
                                            { ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(12)); }
                                            { ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); }
                                            { ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); }
                                            if (ctx->GetU64(2) == ctx->GetU64(4))
                                            {
                                                found = true;
                                                break;
                                            }
                                            { ctx->SetS32(6, ctx->GetS32(6) + 1); }
                                        }
                                        // On a miss register 7 still holds 38529.
                                        if (found)
                                        {
                                            { ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2)); }
                                        }
                                    }
                                }
                            }
                        }
                        { ctx->SetS32(3, (int)(((uint)(ctx->GetU32(10))) << 1)); }
                        { ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0)); }
                        { ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); }
                        { ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0)); }
                        { ctx->SetU64(2, (ctx->GetU64(5) < 4) ? 1u : 0u); }
                        // The unit is stored before the capacity test, so the last unit still
                        // lands when fewer than 4 bytes would remain. Example: with capacity 8 the
                        // remaining count goes 6, 4, 2, so three units are written and bytes 6–7
                        // stay free for the terminator.
                        bool bufferFull = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), ((ushort)(ctx->GetU32(7))));
                        if (bufferFull) break;
                        { ctx->SetS32(2, (int)(((uint)(ctx->GetU32(10))) << 1)); }
                        { ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16)); }
                        { ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))); }
                        // The loop also ends when the next source unit is zero.
                        more = !(ctx->GetU64(3) == ctx->GetU64(0));
                        { ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0)); }
                    } while (more);
                }
            }
            { ctx->SetS32(3, (int)(((uint)(ctx->GetU32(10))) << 1)); }
            { ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(18)) ? 1u : 0u); }
            // A terminator is written after the last unit only when its byte offset is below
            // capacity; with capacity 8 and three units, offset 6 is below 8, so it is written.
            // That offset becomes the return value and excludes the terminator.
            bool noRoom = ctx->GetU64(2) == ctx->GetU64(0);
            { ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17)); }
            if (!noRoom)
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), ((ushort)(ctx->GetU32(0))));
            }
            { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            { ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); }
            { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); }
            { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); }
            { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            { ctx->SetS32(29, ctx->GetS32(29) + 64); }
            // Register 2 now holds the written byte length.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Register 4 is the owning object and register 5 the new pointer for its slot at offset
        /// 372, which may be null.
        /// </summary>
        public static void sub_0032AC78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032AC78, ctx, ram)) return;
            { ctx->SetS32(29, ctx->GetS32(29) + -64); }
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            { ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); }
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            { ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); }
            // A null request clears the slot and the global halfword at offset 62 before the
            // comparison below.
            bool hasTarget = !(ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!hasTarget)
            {
                { ctx->SetS32(3, 81 << 16); }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 372, ctx->GetU32(0));
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384)); }
                // The base address is 81<<16 plus a constant that wraps in unsigned 32-bit
                // addition, which makes it a negative offset; the word loaded there points to the
                // structure whose halfword 62 is cleared.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 62, ((ushort)(ctx->GetU32(0))));
            }
            { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 372)); }
            // If the slot already holds the requested pointer, no callee runs; a null request,
            // having just cleared the slot, compares equal here.
            if (ctx->GetU64(16) == ctx->GetU64(17))
            {
                { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            }
            else
            {
                bool noPrevious = ctx->GetU64(16) == ctx->GetU64(0);
                { ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); }
                // The outgoing object has bit 1 (value 2) of its word at offset 228 cleared by the
                // mask 29 (binary 11101) before sub_001DCEF8, and sub_00120BD0 then receives its
                // word at offset 1520 with 0.
                if (!noPrevious)
                {
                    { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228)); }
                    { /* jal 0x001DCEF8 */ ctx->SetU64(31, 3321032ul); ctx->SetU64(5, ctx->GetU64(5) & 29); sub_001DCEF8(ctx, ram); }
                    { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520)); }
                    { /* jal 0x00120BD0 */ ctx->SetU64(31, 3321044ul); ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); sub_00120BD0(ctx, ram); }
                }
                bool noNext = ctx->GetU64(17) == ctx->GetU64(0);
                { ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); }
                if (!noNext)
                {
                    // The incoming pointer is stored first. Its word at 228 keeps its low five
                    // bits and gets bit 1 set, so 8 becomes 10. sub_00120BD0 gets 1 instead of 0.
                    // sub_0034EB28 receives the word at offset 20 plus 1264, or 0 when that word
                    // is zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 372, ctx->GetU32(17));
                    { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228)); }
                    { ctx->SetU64(5, ctx->GetU64(5) & 31); }
                    { /* jal 0x001DCEF8 */ ctx->SetU64(31, 3321072ul); ctx->SetU64(5, ctx->GetU64(5) | 2); sub_001DCEF8(ctx, ram); }
                    { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520)); }
                    { /* jal 0x00120BD0 */ ctx->SetU64(31, 3321084ul); ctx->SetS32(5, (short)1); sub_00120BD0(ctx, ram); }
                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)); }
                    { ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); }
                    { ctx->SetS32(4, ctx->GetS32(2) + 1264); }
                    { /* jal 0x0034EB28 */ ctx->SetU64(31, 3321104ul); if (ctx->GetU64(2) != 0) { ctx->SetU64(5, ctx->GetU64(4)); } sub_0034EB28(ctx, ram); }
                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520)); }
                    { /* jal 0x00121A48 */ ctx->SetU64(31, 3321116ul); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1716)); sub_00121A48(ctx, ram); }
                }
                { ctx->SetS32(2, 81 << 16); }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460)); }
                // A non-null global word at (81<<16)+19460 is passed with the new pointer to
                // sub_002BBA60. Either way the slot is re-read from memory rather than taken from
                // register 17.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 372)); }
                }
                else
                {
                    { /* jal 0x002BBA60 */ ctx->SetU64(31, 3321140ul); ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); sub_002BBA60(ctx, ram); }
                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 372)); }
                }
                // Register 5 becomes the sign-extended halfword at offset 192 of the current
                // pointer, or 0 when the slot is empty.
                bool noCurrent = ctx->GetU64(2) == ctx->GetU64(0);
                { ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); }
                if (!noCurrent)
                {
                    { ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192)); }
                }
                { ctx->SetS32(6, 81 << 16); }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944384)); }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 62, ((ushort)(ctx->GetU32(5))));
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 372)); }
                // With a current pointer, its halfword at offset 1376 is copied into offset 24 of
                // a second global structure, which is also addressed through a wrapped negative
                // offset from 81<<16.
                bool stillNone = ctx->GetU64(4) == ctx->GetU64(0);
                { ctx->SetS32(2, 81 << 16); }
                if (!stillNone)
                {
                    { ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1376)); }
                    { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428)); }
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 24, ((ushort)(ctx->GetU32(4))));
                }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944384)); }
                // Halfword 62 is written again with the same register 5 value after that copy.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 62, ((ushort)(ctx->GetU32(5))));
                { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            }
            { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); }
            { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); }
            { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            { ctx->SetS32(29, ctx->GetS32(29) + 64); }
            // The return address restored from the frame is the one saved on entry, since both jal
            // calls overwrite register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
