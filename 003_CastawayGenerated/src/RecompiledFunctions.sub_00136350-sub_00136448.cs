/*
 * Two routines that work on the register file in CpuContext and the memory image in ram. Each is
 * guarded by RuntimeDispatcher.CheckEntry, saves registers in a frame below register 29, and ends
 * through RuntimeDispatcher.OnReturn with the restored register 31. sub_00136350 takes a record in
 * register 4 and a 16-bit key in register 5, and may zero the record's words at offsets 0 and 8
 * after passing them to indirect calls or sub_003C0540. sub_00136448 takes a record in register 4
 * and an object in register 5, and makes a fixed series of table calls and direct calls. It also
 * walks two lists of 28-byte entries that two of those calls fill in on its stack. Every indirect
 * call reads an 8-byte table entry: a signed 16-bit adjustment added to the object pointer to form
 * register 4, and a 32-bit target handed to CallIndirect.
 */
using Castaway.Core;
#pragma warning disable CS8500

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Register 17 keeps the record pointer from register 4 throughout. Register 19 keeps only the
    /// low 16 bits of register 5, so 65538 in register 5 leaves 2 in register 19. The word at
    /// offset 0 is handled only when it is nonzero and the key fails to match both halfwords at
    /// offsets 16 and 18 of what it points to. A zero key always counts as a mismatch.
    /// </summary>
    public static unsafe void sub_00136350(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(1270608, ctx, ram)) return;
        // The 80-byte frame holds register 31 at offset 0 and the 128-bit values of registers 19,
        // 18, 17 and 16 at offsets 16, 32, 48 and 64. The epilogue reads them back from the same
        // offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // c records whether the word at offset 0 is zero; if it is, the whole block below is
        // skipped and only offset 8 is examined.
        var c = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) & ((uint)0xFFFF));
        if (!c) {
            var same = false;
            if (ctx->GetU64(19) == ctx->GetU64(0)) {
                // Each path that goes on to the calls reloads the word at offset 0 into register
                // 5; that value is tested below and is the second argument of the first indirect
                // call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            }
            else {
                // With a nonzero key the halfword at offset 16 of the pointed-to object is
                // compared first, and a mismatch there goes straight on to the calls.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)16));
                if (ctx->GetU64(2) != ctx->GetU64(19)) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
                }
                else {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)18));
                    // same becomes true only when the halfwords at offsets 16 and 18 both equal
                    // the key; in that case offset 0 is left untouched.
                    same = ctx->GetU64(2) == ctx->GetU64(19);
                    if (!same) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
                    }
                }
            }
            if (!same) {
                c = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 18 holds a fixed base. The pointer stored 1832 bytes above it is reread
                // before each indirect call, so each call works on the value current at that
                // moment.
                ctx->SetS32(18, 4849664);
                if (!c) {
                    // The three calls below share one shape. The object's first word points to a
                    // table; the signed halfword at the entry is added to the object pointer to
                    // form register 4, and the word four bytes later is the target. Here the entry
                    // is at 216.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1832));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)216));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)220));
                    uint d = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)1270720U);
                    ctx->SetS32(4, ctx->GetS32(6) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(d, ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1832));
                    // The result of the entry at 216 is kept in register 16 and decides below
                    // whether the entry at 64 is also called.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)208));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)212));
                    uint f = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)1270752U);
                    ctx->SetS32(4, ctx->GetS32(6) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(f, ctx, ram);
                    // Only a nonzero result from the first call leads to the third call, which
                    // gets the shared object itself in register 5.
                    c = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1832));
                    if (!c) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)64));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)68));
                        uint g = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)1270780U);
                        ctx->SetS32(4, ctx->GetS32(5) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(g, ctx, ram);
                    }
                    // Offset 0 of the record is zeroed after the calls, whether or not the third
                    // call ran.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, ctx->GetU32(0));
                }
            }
        }
        // The word at offset 8 is handled independently of the block above and of how that block
        // ended.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));

        c = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is restored from the frame here because the block above may have used it for
        // a call result. It is restored again after sub_003C0540, so the caller gets its saved
        // value back on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        if (!c) {
            var b = ctx->GetU64(19) == ctx->GetU64(0);
            // The key is squared into LO and HI, and register 3 keeps the low 32 bits. With a
            // nonzero key the call is skipped only when the square is 4, which for keys 0 to 65535
            // means key 2. Key 3 gives 9 and goes ahead, and a zero key always goes ahead.
            var t0 = ((long)(ctx->GetS32(19) * (long)ctx->GetS32(19)));
            ctx->LO = (ulong)((int)(t0));
            ctx->HI = (ulong)((int)(t0 >> 32));
            ctx->SetS32(3, (int)(t0));
            var skip = false;
            if (!b) {
                ctx->SetS32(2, 4);
                skip = ctx->GetU64(3) == ctx->GetU64(2);
            }
            if (!skip) {
                ctx->SetU64(31, (ulong)1270824U);
                // sub_003C0540 receives the word from offset 8 in register 4, and that word is
                // then zeroed.
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            }
        }
        // Restoring registers 17 to 19 and 31, and raising register 29 by 80, undoes the prologue
        // before OnReturn receives the caller's register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Register 17 keeps the record from register 4 and register 20 the object from register 5. The
    /// word at offset 816 of that object leads to a table used for three calls, at entries 328, 360
    /// and 368. Each of these gets the record's byte at offset 22 in register 5 and its word at
    /// offset 28.
    /// </summary>
    public static unsafe void sub_00136448(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1270856, ctx, ram)) return;
        // The 576-byte frame keeps register 31 at 464 and registers 21 down to 16 at 480 through
        // 560. Below 448 is a buffer, and the words at 448 and 452 are two slots whose addresses
        // are passed to callees.
        ctx->SetS32(29, ctx->GetS32(29) + -576);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)544, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)496, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)560, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)528, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)512, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)480, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)464, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)816));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)22));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)328));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)332));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
        uint d = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1270924U);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // The first call's result is stored at offset 16 of the record, and the two slots at 448
        // and 452 are zeroed before either branch passes their addresses on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)448, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)16, ctx->GetU32(2));
        var e = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)452, ctx->GetU32(0));
        // A zero result takes the longer path: sub_004642F8, three table calls and sub_0047C480. A
        // nonzero result instead goes to sub_0045E2F0 in register 4, with the record's first word
        // in register 5 and zero in register 6.
        if (!e) {
            ctx->SetU64(31, (ulong)1270948U);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            sub_004642F8(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            // Register 16 holds sub_004642F8's result until sub_00464350 receives it as its second
            // argument at the end of this branch.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (ushort)((byte)2));
            // This table is reached through offset 36 of the object held in the record's first
            // word. Its entry at 56 is called here with 2 in register 5, whereas the shared code
            // below calls it with 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
            uint f = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)1270980U);
            ctx->SetS32(4, ctx->GetS32(6) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            // Registers 6 and 7 carry the two slot addresses, and registers 19 and 18 keep them
            // for the later call to entry 64 below.
            ctx->SetS32(2, ctx->GetS32(29) + 448);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + (uint)36));
            ctx->SetS32(8, ctx->GetS32(29) + 452);
            ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)64));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)68));
            uint g = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)1271032U);
            ctx->SetS32(4, ctx->GetS32(9) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(g, ctx, ram);
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + (uint)20));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The halfword at offset 20 is squared and then shifted left by 2, so 16 gives 256 and
            // then 1024. That value goes to sub_0047C480 in register 6, with the last call's
            // result in register 4 and zero in register 5.
            var t0 = ((long)(ctx->GetS32(6) * (long)ctx->GetS32(6)));
            ctx->LO = (ulong)((int)(t0));
            ctx->HI = (ulong)((int)(t0 >> 32));
            ctx->SetS32(6, (int)(t0));
            ctx->SetU64(31, (ulong)1271056U);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            sub_0047C480(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)112));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)116));
            uint h = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)1271080U);
            ctx->SetS32(4, ctx->GetS32(5) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(h, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            ctx->SetU64(31, (ulong)1271092U);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00464350(ctx, ram);
        }
        else {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1271116U);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0045E2F0(ctx, ram);
            // This branch loads registers 19 and 18 with the same slot addresses as the other
            // branch, so the shared code below finds them on either path.
            ctx->SetS32(19, ctx->GetS32(29) + 448);
            ctx->SetS32(18, ctx->GetS32(29) + 452);
        }
        ctx->SetU64(31, (ulong)1271132U);
        // Both paths meet here. sub_004642F8's result is kept in register 21 until sub_00464350
        // receives it near the end.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        sub_004642F8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)36));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
        uint i = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1271164U);
        ctx->SetS32(4, ctx->GetS32(6) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // The entry at 64 is called again, with zero in register 5 and the two slot addresses in
        // registers 6 and 7.
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)36));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)64));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)68));
        uint j = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1271200U);
        ctx->SetS32(4, ctx->GetS32(8) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(j, ctx, ram);
        // Unlike the first branch, register 6 here is the plain square taken from LO, so a
        // halfword of 16 gives 256 rather than 1024. Register 5 is a byte read at a fixed address,
        // and register 4 is the record's word at offset 8.
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + (uint)20));
        ctx->SetS32(3, 5242880);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)24394));
        var t1 = ((long)(ctx->GetS32(6) * (long)ctx->GetS32(6)));
        ctx->LO = (ulong)((int)(t1));
        ctx->HI = (ulong)((int)(t1 >> 32));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
        ctx->SetU64(6, ctx->LO);
        ctx->SetU64(31, (ulong)1271232U);
        // The result of the entry at 64 is stored at offset 4 of the record before sub_0047C480
        // runs; offset 4 is zeroed again just before return.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(2));
        sub_0047C480(ctx, ram);
        // The loop counts register 2 down from 14 while it differs from -1, so it runs 16 times
        // and leaves register 2 at -2 and register 3 at -1, without touching memory.
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 15);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool c;
        do {
            c = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (c);
        // Register 6 is the frame base, so the entry at 360 gets the low part of the frame as its
        // buffer. It returns a count in register 2, and register 18 starts at 0 as the index.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)816));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)22));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)360));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)364));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
        uint l = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1271308U);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        c = ctx->GetU64(19) == ctx->GetU64(0);
        // Register 16 walks the buffer in 28-byte steps, and 16 entries reach offset 448, where
        // the slots begin. The index is compared unsigned against the count, and a zero count
        // skips the loop.
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        if (!c) {
            bool o;
            do {
                // Entries whose first word is zero are passed over. The others go to sub_001366F8,
                // with the record in register 4 and the entry's address in register 5.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                var n = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!n) {
                    ctx->SetU64(31, (ulong)1271340U);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001366F8(ctx, ram);
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(19)) ? (ulong)1 : (ulong)0);
                o = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 28);
            } while (o);
        }
        // The entry at 368 fills the same buffer with the same arguments, and register 18 restarts
        // at 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)816));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)22));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)368));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)372));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
        uint p = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1271392U);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(p, ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        c = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        if (!c) {
            bool s;
            do {
                // Here an entry goes to sub_001366F8 only when its first word is nonzero and
                // differs from its word at offset 4; the index advances in every case.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                    var r = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!r) {
                        ctx->SetU64(31, (ulong)1271440U);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001366F8(ctx, ram);
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(19)) ? (ulong)1 : (ulong)0);
                s = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 28);
            } while (s);
        }
        // sub_00147538 receives the record. Then entry 112 of the record's table is called, and
        // sub_00464350 gets the record's first word and the value saved in register 21.
        ctx->SetU64(31, (ulong)1271464U);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00147538(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)36));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)112));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)116));
        uint t = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)1271488U);
        ctx->SetS32(4, ctx->GetS32(5) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        ctx->SetU64(31, (ulong)1271500U);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00464350(ctx, ram);
        // Offset 4 of the record, set before the second sub_0047C480 call, is cleared before the
        // saved registers are reloaded and the 576-byte frame is released.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)560));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)544));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)528));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)512));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)496));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)480));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)464));
        ctx->SetS32(29, ctx->GetS32(29) + 576);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


}
