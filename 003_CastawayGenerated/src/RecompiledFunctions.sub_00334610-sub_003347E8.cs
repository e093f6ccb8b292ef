/*
 * Scans a list of 12-byte entries attached to the object passed in register 5. Each entry whose
 * adjusted position falls inside a window is handed to sub_003347E8, which dispatches on the
 * entry's type word through a table in ram and does type-specific work on the object passed in
 * register 4. sub_00334610 walks forward when register 8 is zero and backward otherwise. It
 * returns in register 2 a position that starts at the window's far edge and is replaced by the raw
 * position of an accepted entry when that entry's adjusted position is nearer. Both methods keep
 * their state only in CpuContext registers and ram. Each one opens a stack frame by lowering
 * register 29 and saves the preserved registers it overwrites. It restores them and register 31
 * before leaving through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 through 8. Register 4 is stored at the frame base and passed
    /// unchanged to every sub_003347E8 call. Register 5 owns the entry list, registers 6 and 7 are
    /// the window start and length, and register 8 selects the direction. In forward mode a null
    /// register 5 leaves the count at zero, so start plus length is returned.
    /// </summary>
    public static unsafe void sub_00334610(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it has taken this entry address, nothing here runs and no
        // frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x334610, ctx, ram)) return;
        // Opens a 176-byte frame. Each preserved register is written to the frame before its first
        // reassignment, so the interleaved order must keep every save ahead of the matching
        // SetU64.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Register 20 keeps the list owner, 21 the window start and 23 the length. Register 22
        // (list header address) and register 30 (entry count) default to zero.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Register 31 is saved because each sub_003347E8 call below overwrites it with a resume
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        bool c = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU64(4));
        if (!c)
        {
            // The list header sits at offset 152 of the owner: its first word is the base address
            // of the entry array and the next word is the entry count.
            ctx->SetS32(2, ctx->GetS32(20) + 152);
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Zero in register 8 selects the forward scan from index 0; any other value selects the
        // backward scan from the last entry.
        if (ctx->GetU64(8) == ctx->GetU64(0))
        {
            // Register 19 starts as start + length, which is returned if no entry is accepted. The
            // same sum is kept at frame offset 4 as the fixed upper limit, because register 19
            // changes as entries are accepted. Example: start 100 and length 50 give 150.
            ctx->SetS32(19, ctx->GetS32(21) + ctx->GetS32(23));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            bool d = ctx->GetS64(30) <= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU64(19));
            if (d) goto label281;
            // Register 17 is the byte offset of the current entry and register 18 its index. Each
            // entry holds its position at +0 and its type at +4.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            bool b206;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(4, 400);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                // The XOR with 5 and the conditional clear leave register 4 at 400 only when the
                // type word equals 5. Type-5 entries are therefore tested 400 units below their
                // stored position. Example: stored 1000 with type 5 gives 600; any other type
                // gives 1000.
                ctx->SetU64(3, ctx->GetU64(3) ^ (uint)(5));
                if (ctx->GetU64(3) != (uint)(0)) ctx->SetU64(4, ctx->GetU64(0));
                // A negative adjusted position is clamped to 0 for the window tests, and the
                // negative amount is kept in register 8, which sub_003347E8 copies into its
                // register 7. Example: stored 300 with type 5 gives −100, so register 16 becomes 0
                // and register 8 becomes −100.
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(4));
                bool e = ctx->GetS64(16) >= 0;
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                if (!e)
                {
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Entries whose adjusted position is below the window start are skipped without a
                // call.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(21) ? (ulong)1 : 0);
                if (ctx->GetU64(2) != (uint)(0))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    goto label275;
                }
                // A negative length disables the upper-limit test, so every entry at or above the
                // start is offered to sub_003347E8.
                bool f = ctx->GetS64(23) < 0;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                if (f) goto label274;
                // With a non-negative length, the entry must lie strictly below start + length,
                // read back from the frame.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(3) ? (ulong)1 : 0);
                if (ctx->GetU64(2) == (uint)(0))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    goto label275;
                }
            // Call arguments: register 4 is the saved caller register 4, register 5 the list
            // owner, register 6 still the entry address, register 7 the index and register 8 the
            // deficit.
            label274:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3346E0);
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003347E8(ctx, ram);
                // A nonzero result marks the entry accepted. The entry's raw stored position
                // replaces register 19 only when its adjusted position is below the current
                // register 19.
                bool g = ctx->GetU64(2) == (uint)(0);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? (ulong)1 : 0);
                if (!g)
                {
                    if (ctx->GetU64(2) == (uint)(0))
                    {
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        goto label275;
                    }
                    // The entry address is recomputed from the array base because the call may
                    // have overwritten registers 2 and 6.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            // Every path has incremented the index once before reaching here. The offset advances
            // by 12 and the loop repeats while index < count.
            label275:
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(30) ? (ulong)1 : 0);
                b206 = !(ctx->GetU64(2) == (uint)(0));
                ctx->SetS32(17, ctx->GetS32(17) + 12);
            } while (b206);
            // The forward result in register 19 is copied to register 2, and control jumps
            // straight to the epilogue, skipping the backward setup.
            int b207 = 1;
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (b207 != (int)(0)) goto label277;
        }
        else
        {
            // Backward mode reads the word at offset 20 of the owner as the reference end point.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
        }
        ctx->SetS32(17, ctx->GetS32(30) + -1);
        // The window is mirrored: its upper edge becomes end − start and its lower edge (register
        // 19, the default result) becomes that minus the length. Example: end 1000, start 100 and
        // length 50 give upper 900 and lower 850.
        ctx->SetS32(21, ctx->GetS32(2) - ctx->GetS32(21));
        bool h = ctx->GetS64(17) < 0;
        ctx->SetS32(19, ctx->GetS32(21) - ctx->GetS32(23));
        if (!h)
        {
            // Register 18 becomes the byte offset of the last entry, index × 12, and the multiply
            // also fills LO and HI. Register 30 now holds the lower edge, since the count is no
            // longer needed. Example: count 4 gives index 3 and offset 36.
            ctx->SetS32(2, 12);
            ctx->SetU64(30, ctx->GetU64(19) + ctx->GetU64(0));
            long b208 = (long)ctx->GetS32(17) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)(b208);
            ctx->HI = (ulong)(int)(b208 >> 32);
            ctx->SetS32(18, (int)b208);
            bool b209;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(4, 400);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetU64(3, ctx->GetU64(3) ^ (uint)(5));
                if (ctx->GetU64(3) != (uint)(0)) ctx->SetU64(4, ctx->GetU64(0));
                // Same adjustment as the forward scan: 400 is subtracted for type 5, and negative
                // values are clamped to 0 with the deficit kept in register 8.
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(4));
                bool i = ctx->GetS64(16) >= 0;
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                if (!i)
                {
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Entries above the upper edge are skipped. With a non-negative length, entries at
                // or below the lower edge are skipped too; a negative length disables that lower
                // test.
                ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(16) ? (ulong)1 : 0);
                if (ctx->GetU64(2) != (uint)(0))
                {
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    goto label280;
                }
                bool j = ctx->GetS64(23) < 0;
                ctx->SetU64(2, ctx->GetS64(30) < ctx->GetS64(16) ? (ulong)1 : 0);
                if (!j && ctx->GetU64(2) == (uint)(0))
                {
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    goto label280;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x33478C);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003347E8(ctx, ram);
                // On acceptance, register 19 takes the entry's raw position when its adjusted
                // position exceeds the current register 19, so the backward scan moves the result
                // upward from the lower edge.
                bool k = ctx->GetU64(2) == (uint)(0);
                ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(16) ? (ulong)1 : 0);
                if (!k)
                {
                    if (ctx->GetU64(2) == (uint)(0))
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        goto label280;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                }
                ctx->SetS32(17, ctx->GetS32(17) + -1);
            // Index and offset step down together, and the loop ends after index 0 has been
            // processed.
            label280:
                b209 = ctx->GetS64(17) >= 0;
                ctx->SetS32(18, ctx->GetS32(18) + -12);
            } while (b209);
        }
    // Reached when the forward scan has no entries or the backward scan has none; either way the
    // default in register 19 is returned.
    label281:
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
    // Reloads the preserved registers and register 31 from the prologue's frame layout, then
    // releases the 176 bytes before returning through the dispatcher.
    label277:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the object acted on (kept in register 16) and register 6 the entry (kept in
    /// register 18). Register 8, the deficit, is copied to register 7. Of the branches that reach
    /// the epilogue, only the one at label285 returns 1; all others return 0.
    /// </summary>
    public static unsafe void sub_003347E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3347E8, ctx, ram)) return;
        // Opens a 144-byte frame that saves registers 16–18 and 31, which this method overwrites.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // The entry's type word picks the handler. Values of 19 and above, compared unsigned so
        // negative types count too, skip every handler and return 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < (uint)(19) ? (ulong)1 : 0);
        bool c = ctx->GetU64(2) == (uint)(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!c)
        {
            // For types 0–18, the handler address is read from a table in ram at a constant base,
            // four bytes per type. Example: type 3 reads the word 12 bytes past the base.
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -24896);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            // Known handler addresses are mapped to labels. Any other table value goes to
            // RuntimeDispatcher.JumpIndirect, and this method returns immediately.
            uint b = (uint)(ctx->GetU64(4) << 32 >> 32);
            if (b <= 0x334884)
            {

                switch (b)
                {
                    case 0x334830:
                        goto label283;
                    case 0x334884:
                        goto label285;
                }
            }
            else
            {

                switch (b)
                {
                    case 0x3348D0:
                        goto label287;
                    // This target leads straight to label290, which returns 0 without further
                    // work.
                    case 0x334A28:
                        goto label290;
                }
            }

            RuntimeDispatcher.JumpIndirect((uint)ctx->GetU64(4), ctx, ram);
            return;
        // Returns 0 without any call when the word at offset 1468 of the object is nonzero, or
        // when a global word at a fixed address is zero. Otherwise that global word becomes
        // register 4 for sub_0024A200.
        label283:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1468));
            bool d = ctx->GetU64(2) != (uint)(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (d) goto label291;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x596C));
            bool e = ctx->GetU64(4) == (uint)(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (e) goto label291;
            // If the pointer at offset 912 of the object is non-null, sub_0024A200 gets the signed
            // 16-bit value at offset 192 of its target as the third argument; otherwise it gets 0.
            // Both calls pass the entry's word at +8, the deficit in register 7 and 0 in register
            // 8, and the branch returns 0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912));
            bool f = ctx->GetU64(6) == (uint)(0);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            if (!f)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetU64(31, 0x334864);
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 192));
                sub_0024A200(ctx, ram);
                int b210 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b210 != (int)(0)) goto label291;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x33487C);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0024A200(ctx, ram);
            int b211 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b211 != (int)(0)) goto label291;
        // Appends the value that sub_003E0188 returns for the entry's word at +8 to an array. The
        // array header is at offset 1476 of the object, with the write cursor at +4 (offset 1480)
        // and the limit at +8.
        label285:
            ctx->SetU64(31, 0x33488C);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            sub_003E0188(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 1476);
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // When there is room (cursor below limit, compared unsigned), the value is stored at
            // the cursor and the cursor advances by 4. Otherwise sub_0011CBC0 receives the header
            // address, the cursor and the address of the copy stored at frame offset 64.
            ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(3) ? (ulong)1 : 0);
            bool i123 = ctx->GetU64(3) == (uint)(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, (uint)ctx->GetU64(2));
            if (!i123)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1480));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1480, (uint)ctx->GetU64(3));
                int b212 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, (uint)ctx->GetU64(2));
                if (b212 != (int)(0)) goto label286;
            }
            ctx->SetU64(31, 0x3348C8);
            sub_0011CBC0(ctx, ram);
        // Both append paths report acceptance by returning 1.
        label286:
            int b213 = 1;
            ctx->SetS32(2, 1);
            if (b213 != (int)(0)) goto label291;
        // Looks up the entry's word at +8 through sub_004124A0, with a fixed table address in
        // register 4. It then searches the linked list headed at offset 1376 of the object for a
        // node whose target's word at +12 equals the lookup result.
        label287:
            ctx->SetS32(4, 5767168);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(4, ctx->GetS32(4) + 8320);
            ctx->SetU64(31, 0x3348E4);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004124A0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(4) != (uint)(0))
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1376));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                // Each node's word at +0 points to its target and its word at +8 to the next node.
                // Reaching a null node leaves register 17 at 0 and jumps to label289; a zero
                // lookup result skips the search and also leaves register 17 at 0.
                while (true)
                {
                    bool j = ctx->GetU64(17) == (uint)(0);
                    ctx->SetS32(2, 18);
                    if (j) goto label289;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    if (ctx->GetU64(3) == ctx->GetU64(4)) break;
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                }
            }
            bool k = ctx->GetU64(17) != (uint)(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            if (k) goto label293;
            ctx->SetS32(2, 18);
        // Handles a missing node: type 18 skips the creation block below, and every other type
        // creates an item.
        label289:
            bool l = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(4, 20);
            if (!l)
            {
                // Clears bits of the 64-bit flag word at offset 1264 by ANDing with a mask built
                // in register 3. It then calls sub_003C03B0 with 20 and passes that result to
                // sub_00123768, whose result is the new item in register 17.
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 1264));
                ctx->SetS32(3, (int)-1073807360);
                ctx->SetU64(3, ctx->GetU64(3) | (uint)(65535));
                ctx->SetU64(3, ctx->GetU64(3) << 3);
                ctx->SetU64(3, ctx->GetU64(3) | (uint)(7));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(31, 0x334944);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 1264, ctx->GetU64(2));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x33494C);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00123768(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(2, 16);
                // Only type 16 marks the new item by writing 1 at its offset 16; both paths then
                // load the first quadword at offset 272.
                if (ctx->GetU64(3) != ctx->GetU64(2)) ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 272));
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, (uint)ctx->GetU64(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 272));
                }
                // The 64 bytes at offset 272 of the object are copied into frame offsets 0–63.
                // sub_00123788 later reads this copy, which was taken before sub_00412B08 ran.
                ctx->SetS32(6, ctx->GetS32(16) + 272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetS32(5, 1);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48));
                ctx->SetU64(31, 0x334998);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(2));
                // sub_00412B08 gets the entry's word at +8, the constant 1 and the address of
                // offset 272. After it returns, floating-point register 12 is zeroed and its
                // result is stored at offset 1348.
                sub_00412B08(ctx, ram);
                ctx->SetS32(6, ctx->GetS32(16) + 1344);
                ctx->SetFpuBits(12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, (uint)ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3349B0);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00123788(ctx, ram);
                // If sub_00123788 returns nonzero, the new item and the list head at offset 1376
                // go to sub_003DCF30. Otherwise a non-null item is passed to sub_00115A88 with 3.
                // Either way the branch returns 0.
                bool m = ctx->GetU64(2) == (uint)(0);
                ctx->SetS32(4, ctx->GetS32(16) + 1376);
                if (!m)
                {
                    ctx->SetU64(31, 0x3349C0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DCF30(ctx, ram);
                    int b214 = 1;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b214 != (int)(0)) goto label291;
                }
                bool n = ctx->GetU64(17) == (uint)(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (n) goto label290;
                ctx->SetU64(31, 0x3349D8);
                ctx->SetS32(5, 3);
                sub_00115A88(ctx, ram);
                int b215 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b215 != (int)(0)) goto label291;
            }
        // Handles an existing node: type 17 does nothing further and returns 0. Other types set
        // bit 33 of the flag word at offset 1264, since 32768 shifted left by 18 is 2^33.
        label293:
            ctx->SetS32(2, 17);
            bool o = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(18, ctx->GetS32(16) + 1376);
            if (!o)
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 1264));
                ctx->SetU64(3, ctx->GetU64(0) | (uint)(32768));
                ctx->SetU64(3, ctx->GetU64(3) << 18);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 1264, ctx->GetU64(2));
                // sub_00115A88 with 3 is applied to the node's target only when both the list
                // header's word at +8 and the target are nonzero. In every case sub_003DCE68 then
                // receives the list header and the node, and the branch returns 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                bool p = ctx->GetU64(2) == (uint)(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                if (!p)
                {
                    if (ctx->GetU64(4) != (uint)(0))
                    {
                        ctx->SetU64(31, 0x334A1C);
                        ctx->SetS32(5, 3);
                        sub_00115A88(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        goto label292;
                    }
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            label292:
                ctx->SetU64(31, 0x334A28);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DCE68(ctx, ram);
            }
        }
    // Shared exit that sets the return value to 0.
    label290:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    // Restores registers 16–18 and 31 from the frame and releases its 144 bytes before returning
    // through the dispatcher.
    label291:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
