/*
 * Processes the pointer passed in register 5 according to a type word. The type word is the first
 * word of a pointer found at +8 of a record, and that record is reached through +76 of the
 * pointer. For type 4 the pointer is inserted into a slot list held in a structure at a fixed
 * global address, unless it is already there, and then a function taken from a table the pointer
 * refers to is called. For type 5 a flag array is scanned and merged into the record's word at
 * +28; when a flagged entry is seen, the pointer goes into a second slot list in the same way. On
 * that path, if register 6 was nonzero on entry, sub_0038C890 is called twice while two bits of
 * that word are set. Registers 16 to 20 and 31 are saved in a 96-byte frame and restored on every
 * exit path.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static  void sub_00393940(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns before moving the stack pointer or
        // saving anything, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x393940, ctx, ram)) return;
        // Builds a 96-byte frame: registers 16 to 20 are saved as 128-bit values at offsets 80,
        // 64, 48, 32 and 16, and register 31 as 64 bits at offset 0; the exit paths read them back
        // from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 3 holds 4, the type value compared with the loaded type word below.
        ctx->SetS32(3, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // The incoming register 5 pointer is kept in register 20 for the whole function, because
        // register 5 is reused for counts and call arguments.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var b = !(ctx->GetU64(4) == ctx->GetU64(3));
        // Register 16 keeps the incoming register 6 value; it is tested at L_00393a60 to decide
        // whether the two sub_0038C890 calls run.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (b) goto L_00393a54;
        ctx->SetS32(2, 5439488);
        // The address wraps at 32 bits, so adding 4294940984u acts as a negative offset from the
        // base in register 2; that base is kept in register 6 so the reload after the search
        // reaches the same structure.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // The list header starts 8 bytes into the structure: a halfword position at +0, a halfword
        // slot limit at +2 and a pointer to an array of 4-byte slots at +4.
        ctx->SetS32(2, ctx->GetS32(3) + 8);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
        var c = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // Linear search comparing each slot with register 20; a match leaves through L_00393a40
        // with register 2 set to 1, otherwise register 2 is zero afterwards. A zero limit skips
        // the search, so the pointer counts as absent.
        if (!c) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            bool e;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                var d = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                if (d) goto L_00393a40;
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(5) ? 1UL : 0UL);
                e = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (e);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_003939d0:
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            goto L_00393a9c;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294940984u));
        ctx->SetS32(5, 5111808);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(7, ctx->GetS32(3) + 8);
        // The stored position is advanced and written back before any slot is examined; its low 16
        // bits become the starting index, e.g. a stored 6 gives index 7, byte offset 28 into the
        // slot array.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 8, (ushort)ctx->GetU32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetU64(4, ctx->GetU64(2) & 65535UL);
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var f = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, 5111808);
        // If that slot is occupied, later slots are probed until one holding zero is found; when
        // the previous index is not below the limit at +2 it is reset to zero before the
        // increment, so probing resumes at index 1.
        if (!f) {
            ctx->SetZ32(9, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(9) ? 1UL : 0UL);
            bool g;
            do
            {
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(4, ctx->GetU64(0));
                }
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                g = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(9) ? 1UL : 0UL);
            } while (g);
        }
        // The pointer from register 20 is stored into the free slot at the index left in register
        // 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        // Call arguments: registers 5 and 6 are two addresses derived from one base, register 7 is
        // 56.
        ctx->SetS32(5, ctx->GetS32(5) + 20416);
        ctx->SetS32(6, ctx->GetS32(6) + 20464);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(7, 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
        // The callee comes from a table pointed to by the object at +8: a signed halfword at +8 of
        // that table is added to the object pointer to form the first argument, and the word at
        // +12 is the address passed to CallIndirect.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        var h = ctx->GetU32(2);
        // Register 31 gets a fixed value that the callee sees as its return address.
        ctx->SetU64(31, 3750468);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(h, ctx, ram);
        int i = 1;
        // After the call only register 16 is restored here; the other saved registers are restored
        // at L_00393a9c.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        if (i != 0) goto L_00393a9c;
        // Reached from the first search loop on a match; setting register 2 to 1 makes the test
        // after L_003939d0 take the early exit.
        L_00393a40:
        int j = 1;
        ctx->SetS32(2, 1);
        if (j != 0) goto L_003939d0;
        // Same role for the second search loop, feeding the test after L_00393a50.
        L_00393a48:
        int k = 1;
        ctx->SetS32(2, 1);
        if (k != 0) goto L_00393a50;
        // Reached when the type word is not 4; any type other than 5 exits having changed nothing
        // but restored registers.
        L_00393a54:
        ctx->SetS32(2, 5);
        if (!(ctx->GetU64(4) == ctx->GetU64(2))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            goto L_00393a9c;
        }
        // Register 5 points to a count word followed at +4 by a pointer to entries 12 bytes apart;
        // a null pointer goes straight to the final restore, and a count of zero or less skips the
        // scan with register 7 still zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
        var l = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        if (l) goto L_00393a94;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        var m = ctx->GetS64(2) <= 0L;
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!m) {
            // Register 10 is the test mask for an entry's first word, register 8 a narrower mask,
            // register 9 keeps the low 24 bits and register 13 the top 8 bits of the word at +28.
            ctx->SetS32(10, 131072);
            ctx->SetS32(9, 16711680);
            ctx->SetS32(8, 131072);
            ctx->SetU64(10, ctx->GetU64(10) | 455);
            ctx->SetU64(9, ctx->GetU64(9) | 65535);
            ctx->SetS32(13, -16777216);
            ctx->SetU64(8, ctx->GetU64(8) | 192);
            ctx->SetS32(12, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            bool n;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(10));
                // An entry whose first word shares no bit with register 10 is skipped; only the
                // count is reloaded for the loop test.
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                }
                else
                {
                    // Shifting left then right by 8 keeps the low 24 bits; the entry word is ORed
                    // in, cut to 24 bits and recombined with the old top byte. Example: old
                    // 0x12000001 and entry 0x00000040 give 0x12000041.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 8);
                    ctx->SetS32(2, ctx->GetS32(2) >> 8);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, (uint)ctx->GetU64(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // Register 7 becomes 1 when any merged entry also has a bit of register 8 set;
                    // it decides whether the second list is updated.
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(8));
                    if (ctx->GetU64(3) != 0)  { 
                        ctx->SetU64(7, ctx->GetU64(12)); 
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                }
                // Register 11 counts entries and register 6 advances 12 bytes per entry; the count
                // is reread from memory on every pass.
                ctx->SetS32(11, ctx->GetS32(11) + 1);
                ctx->SetU64(2, ctx->GetS64(11) < ctx->GetS64(2) ? 1UL : 0UL);
                n = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 12);
            } while (n);
        }
        // With no entry matching register 8, the second list is left alone and control goes
        // straight to L_00393a60.
        var o = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (o) goto L_00393a60;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // The second list header sits at +32 of the same structure and is searched exactly like
        // the first.
        ctx->SetS32(2, ctx->GetS32(3) + 32);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
        var p = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!p) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            bool r;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                var q = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                if (q) goto L_00393a48;
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(5) ? 1UL : 0UL);
                r = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (r);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_00393a50:
        var s = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294940984u));
        // Only when the pointer was not found is it inserted, with the same advance, probe and
        // store steps on the header at +32, followed by the same table-driven call.
        if (!s) {
            ctx->SetS32(5, 5111808);
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(7, ctx->GetS32(3) + 32);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 32, (ushort)ctx->GetU32(2));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetU64(4, ctx->GetU64(2) & 65535UL);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            var t = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, 5111808);
            if (!t) {
                ctx->SetZ32(9, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(9) ? 1UL : 0UL);
                bool u;
                do
                {
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(4, ctx->GetU64(0));
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    u = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(9) ? 1UL : 0UL);
                } while (u);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(5, ctx->GetS32(5) + 20416);
            ctx->SetS32(6, ctx->GetS32(6) + 20464);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(7, 56);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            var v = ctx->GetU32(2);
            ctx->SetU64(31, 3750876);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v, ctx, ram);
        }
        L_00393a60:
        var w = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 262144);
        if (!w) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            // Sets bits 512 and 262144 in the low 24 bits of the word at +28, keeping its top
            // byte, before the two calls.
            ctx->SetU64(3, ctx->GetU64(3) | 512);
            ctx->SetS32(17, 16711680);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 8);
            ctx->SetU64(17, ctx->GetU64(17) | 65535);
            ctx->SetS32(2, ctx->GetS32(2) >> 8);
            ctx->SetS32(18, -16777216);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(18));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
            ctx->SetS32(16, 4849664);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            // Register 16 is reused as a base here; its entry value is no longer needed, and it is
            // restored from the frame at L_00393a94.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294958952u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, (uint)ctx->GetU64(4));
            // Each sub_0038C890 call gets the pointer in register 4, one of the two bits in
            // register 5, a word loaded from a fixed address in register 6, and 1 in register 7;
            // that word is reloaded before the second call.
            ctx->SetS32(5, 512);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3750956);
            ctx->SetS32(7, 1);
            sub_0038C890(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294958952u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, 262144);
            ctx->SetU64(31, 3750976);
            ctx->SetS32(7, 1);
            sub_0038C890(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            // This mask has every bit set except 512 and 262144, so both bits end up cleared even
            // if they were set before the calls; the word is reread first, so other bits changed
            // by the calls are kept.
            ctx->SetS32(3, -327680);
            ctx->SetU64(3, ctx->GetU64(3) | 65023);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 8);
            ctx->SetS32(2, ctx->GetS32(2) >> 8);
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(18));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, (uint)ctx->GetU64(4));
        }
        L_00393a94:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        L_00393a9c:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Register 31 is restored before the frame is released, and OnReturn is passed that
        // restored value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
