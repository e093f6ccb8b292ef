/*
 * Walks a zero-terminated stream of opcode bytes addressed by the first argument register and, for
 * each opcode, adjusts the pointer words that follow it in place. The direction depends on whether
 * the third argument is zero. When it is zero, the second argument is subtracted from nonzero
 * pointer words, and counted object arrays have their entries replaced by successive values of a
 * counter reached through the fourth argument. When it is nonzero, the second argument is added
 * instead, and each array entry is used as an index into an 8-byte record table to rebuild an
 * object pointer of the record's kind. Opcodes 1 to 185 go through a jump table of code addresses;
 * larger opcodes only move on to the next byte. sub_003B35D8 is called before each opcode and
 * after every 16 array entries, and registers 16–23, 30, 31 and FPU register 20 are kept in a
 * 192-byte frame and restored before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from the function at 0x003645F0.
    /// </summary>
    public static unsafe void sub_003645F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method leaves before any register or memory is
        // touched, so the frame below is never built on that path.
        if (RuntimeDispatcher.CheckEntry(3556848u, ctx, ram))
        {
            return;
        }
        // Reserves a 192-byte frame below register 29. Layout used throughout: +0 the fourth
        // argument, +4 a scratch entry offset for the second array pass, +16 the return address,
        // +32 to +160 the saved 128-bit registers, and +176 FPU register 20. The epilogue reads
        // the same offsets back before adding 192.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // High half of a global address. The offset added to it below is above 2^31, so the
        // unsigned 32-bit addition wraps and lands below this base.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Register 18 becomes the stream cursor, copied from the first argument; adding register
        // 0, which always reads zero, is a plain move. It must point at an opcode byte, because
        // bytes are read from it until a zero byte.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        // Register 20 keeps the second argument as the delta that every relocated pointer word is
        // shifted by, in one direction or the other.
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        // This global word is passed in register 4 to sub_003B35D8 at NextOp. The same address is
        // reloaded at FinishLoaded and before every batch call, and in the second array pass it
        // also points at the table that reused objects are appended to.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964)));
        // Register 23 keeps the third argument. In add mode, its word at +28 is the base of the
        // 8-byte record table, and its own value is the base that kind-1 record words are made
        // relative to.
        ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 21 is 1 when the third argument is zero and 0 otherwise, and every handler
        // tests it. A value of 1 means subtract the delta and number the array entries; 0 means
        // add the delta and rebuild entries from the record table.
        ctx->SetU64(21, (ctx->GetU64(23) < 1UL ? 1UL : 0UL));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        // The return address register is saved because every call below loads register 31 with its
        // own return address; it is restored from +16 just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // FPU register 20 is saved because the kind-6 path uses it to carry a record word, as raw
        // bits, into the +12 slot of an object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        int condition = 1;
        // The fourth argument is kept at frame offset 0 and read back as a pointer to a counter
        // word. Both array passes increment that counter once per entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        // The flag is the constant 1, so control always jumps to NextOp first. There sub_003B35D8
        // runs and the first opcode byte is fetched before any dispatch takes place.
        if (condition != 0) goto NextOp;
    DispatchOp:
        ctx->SetS32(3, (ctx->GetS32(2) + 1));
        // Adding 1 and testing unsigned below 187 accepts opcodes 1 to 185. For example, opcode
        // 185 gives 186, which is accepted, while opcode 186 gives 187 and is rejected.
        ctx->SetU64(2, (ctx->GetU64(3) < 187UL ? 1UL : 0UL));
        // The table high half is loaded in both outcomes. A rejected opcode skips the whole
        // handler block and goes to L_0x00364EA0, so it consumes no operand bytes.
        bool condition2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5111808);
        if (!condition2)
        {
            // Table lookup: the word at base + (opcode + 1) * 4 is a code address. For example,
            // opcode 3 reads the word at base + 16.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + -5904));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            // Known addresses branch to the handlers in this method. Any other address is handed
            // to RuntimeDispatcher.JumpIndirect, and this method then returns at once, skipping
            // the epilogue below.
            switch (ctx->GetU32(4))
            {
                case 3556968u: goto L_0x00364668;
                case 3556976u: goto L_0x00364670;
                case 3556984u: goto L_0x00364678;
                case 3557020u: goto L_0x0036469C;
                case 3558272u: goto L_0x00364B80;
                case 3558376u: goto L_0x00364BE8;
                case 3558444u: goto L_0x00364C2C;
                case 3558676u: goto L_0x00364D14;
                case 3558692u: goto L_0x00364D24;
                case 3558700u: goto L_0x00364D2C;
                case 3558760u: goto L_0x00364D68;
                case 3558996u: goto L_0x00364E54;
                case 3559072u: goto L_0x00364EA0;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
        // Skips one operand byte and does nothing else. The constant flag makes the jump to
        // L_0x00364EA0 unconditional, so this handler never runs into the next one.
        L_0x00364668:
            int condition3 = 1;
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            if (condition3 != 0) goto L_0x00364EA0;
        // Skips two operand bytes and does nothing else.
        L_0x00364670:
            int condition4 = 1;
            ctx->SetS32(18, ctx->GetS32(18) + 2);
            if (condition4 != 0) goto L_0x00364EA0;
        // Single pointer word. The cursor is first rounded up to a 4-byte boundary: -65536 OR
        // 65532 gives the mask ...FFFC. For example, 0x1005 + 3 = 0x1008 stays 0x1008, and 0x1004
        // + 3 = 0x1007 masks back to 0x1004.
        L_0x00364678:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            // Register 3 keeps the aligned word's address, and the cursor then moves 4 bytes past
            // it.
            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition5 = !(ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            // Subtract mode goes to the shared SubtractWord tail; add mode loads the word and
            // joins AddWord. Both tails leave a zero word unchanged, so null pointers stay null.
            if (condition5)
            {
                goto SubtractWord;
            }
            int condition6 = 1;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            if (condition6 != 0) goto AddWord;
        // Counted array record of two words: +0 holds the entry count and +4 the array pointer.
        // Register 19 keeps the record address across the calls in both passes, and the cursor
        // advances 8 bytes.
        L_0x0036469C:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition7 = !(ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 8);
            // Add mode relocates the array pointer before SecondPass, which needs the absolute
            // address to index entries. A zero pointer is left as it is, and SecondPass still runs
            // with the count read from +0.
            if (!condition7)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
                bool condition8 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                if (condition8) goto SecondPass;
                int condition9 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
                if (condition9 != 0) goto SecondPass;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            // Subtract mode. With a count of zero or less, no entry is visited and only the array
            // pointer is adjusted at FirstPassDone. Register 16 is the entry index, starting at 0.
            bool condition10 = (ctx->GetS64(2) <= 0L);
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (condition10) goto FirstPassDone;
            // Register 22 holds the constant 1, which is compared against the kind field below.
            // Register 30 holds a fixed high half used to build an argument of the indirect call.
            ctx->SetS32(22, 1);
            ctx->SetS32(30, 5111808);
            // The array pointer is still absolute here. It is reread from +4 at the bottom of each
            // iteration rather than kept in a register across the calls.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
            while (true)
            {
                // Register 17 keeps the entry's byte offset, i*4, for the store at FirstStore.
                // Register 8 receives the object pointer held in the entry, and the object's first
                // word is read as a header.
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                // The top 7 bits of the header (shift right by 25) form a kind value. Only kinds 1
                // and 42 are tested for a flag; for every other kind, register 4 stays 0.
                ctx->SetS32(3, (int)(ctx->GetU32(2) >> 25));
                bool condition11 = (ctx->GetU64(3) == ctx->GetU64(22));
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!condition11)
                {
                    ctx->SetS32(5, 42);
                    if (!(ctx->GetU64(3) == ctx->GetU64(5))) goto FirstFlagDone;
                }
                // For kinds 1 and 42, register 4 becomes 1 when header bit 4 is set. For example,
                // header 0x02000010 has kind 1 and bit 4 set, giving 1.
                ctx->SetS32(2, (ctx->GetS32(2) >> 4));
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(22));
                }
            // With the flag clear, the code calls through the object's descriptor, the word at +8
            // of the object. With the flag set, it calls sub_003BABF8 instead.
            FirstFlagDone:
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
                }
                else
                {
                    // Register 4 gets the object itself when the kind is 1, and otherwise the word
                    // at +36 of the object. The call's result in register 2 is not kept, because
                    // register 2 is reloaded from the frame right after.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                    bool condition12 = (ctx->GetU64(2) == ctx->GetU64(22));
                    ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
                    if (!condition12)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36)));
                    }
                    // Register 31 receives a fixed code address as the return address for the
                    // call, as it does before every call in this method.
                    ctx->SetU64(31, 3557192UL);
                    sub_003BABF8(ctx, ram);
                    int condition13 = 1;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    if (condition13 != 0) goto FirstStore;
                }
                // Indirect call. The descriptor's signed halfword at +16 is added to the object
                // pointer to form register 4, and its word at +20 is the call target. Registers 5
                // to 7 carry fixed values: two addresses from one high half and the constant 453.
                ctx->SetS32(3, 5111808);
                ctx->SetS32(5, (ctx->GetS32(3) + -6112));
                ctx->SetS32(6, (ctx->GetS32(30) + -6008));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16))));
                ctx->SetS32(7, 453);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                uint funcAddr = ctx->GetU32(3);
                ctx->SetU64(31, 3557232UL);
                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                // Both call paths reload the counter pointer from frame offset 0 into register 2
                // before reaching FirstStore.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            FirstStore:
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
                // Register 5 keeps i mod 16 for the batch check below.
                ctx->SetU64(5, (ctx->GetU64(16) & 15UL));
                // The entry is overwritten with the counter's current value, and the counter is
                // then incremented, so entries receive consecutive numbers in array order. For
                // example, a counter at 10 and three entries end with entries 10, 11, 12 and the
                // counter at 13.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                bool condition14 = !(ctx->GetU64(5) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                // When i is a multiple of 16 (0, 16, 32, …), sub_003B35D8 is called with the
                // global word loaded from the same fixed address as at the start.
                if (!condition14)
                {
                    ctx->SetS32(5, 4849664);
                    ctx->SetU64(31, 3557288UL);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294958964)));
                    sub_003B35D8(ctx, ram);
                }
                // The count is reread from the record on each pass. The loop ends once i+1 is no
                // longer below the count, compared as signed values.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
            }
            // Subtract mode skips SecondPass entirely and only adjusts the array pointer.
            goto FirstPassDone;
        SecondPass:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(2) ? 1UL : 0UL));
            bool condition15 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!condition15)
            {
                // Register 22 is a fixed high half for the global word passed to sub_003AD6B8 by
                // the kind handlers.
                ctx->SetS32(22, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
                while (true)
                {
                    // The entry's byte offset is saved at frame offset 4 because the kind handlers
                    // reuse every register. StoreEntry and CheckKind3 read it back from there.
                    ctx->SetS32(2, (int)(ctx->GetU32(30) << 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    // Record address = table base (word +28 of the third argument) + index*8, so
                    // index 3 selects base + 24. The record's first word is its kind and its
                    // second word its value. The counter at the fourth argument is incremented
                    // here once per entry.
                    ctx->SetS32(16, (int)(ctx->GetU32(4) << 3));
                    ctx->SetS32(3, (ctx->GetS32(3) + 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)));
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(2)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    bool condition16 = !(ctx->GetU64(3) == ctx->GetU64(5));
                    // Register 8 is the resolved pointer. It stays 0 for kinds other than 1 and 3
                    // through 8, and that 0 is what StoreEntry writes into the entry.
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!condition16)
                    {
                        // Kind 1: the record value is made absolute by adding the third argument
                        // (only if nonzero) and passed to sub_003BA8F8, whose result becomes the
                        // entry. The same base is then subtracted again, leaving the record table
                        // as it was.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                        bool condition17 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(2)));
                        if (!condition17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)));
                        ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                        ctx->SetU64(31, 3557436UL);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
                        sub_003BA8F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)));
                        ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                        bool condition18 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(23)));
                        if (condition18) goto EntryResolved;
                        int condition19 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        if (condition19 != 0) goto EntryResolved;
                    }
                    // Register 2 is loaded with each kind number in turn just before its
                    // comparison. Kinds 6, 7 and 5 reuse an object from a global list when its
                    // head is nonzero; kinds 8 and 4 always obtain one from sub_003AD6B8.
                    ctx->SetS32(2, 6);
                    bool condition20 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 7);
                    if (!condition20)
                    {
                        ctx->SetS32(7, 4849664);
                        // Kind 6 list head. The record value is read into FPU register 20 before
                        // the head test, so both the reuse and the new-object paths store it at
                        // +12.
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768)));
                        bool condition21 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        if (!condition21)
                        {
                            // Taking a listed object: the head moves on to the object's +12 link,
                            // and bit 2 (value 4) is set in the object's first word.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                            ctx->SetU64(6, (ctx->GetU64(2) | 4UL));
                            ctx->SetS32(2, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768, ctx->GetU32(3));
                            // The shared global word points to a table with a limit at +0, a count
                            // at +4 and an array at +8. While count < limit, the object is
                            // appended and the count raised; otherwise bit 2 is cleared again with
                            // mask -5.
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                            } else {
                                ctx->SetS32(3, -5);
                                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(3)));
                                int condition22 = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                if (condition22 != 0) goto FloatSlotLinked;
                            }
                            // Append: the object is written to array + count*4. For example, a
                            // count of 2 writes to array + 8 and then stores 3.
                            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                            ctx->SetS32(4, (ctx->GetS32(4) + 1));
                            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                        FloatSlotLinked:
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                            int condition23 = 1;
                            ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
                            if (condition23 != 0) goto EntryResolved;
                        }
                        // Empty list: sub_003AD6B8 is called with a global word and 16, and its
                        // result becomes the object. sub_003ACB48 is then called with the object
                        // and kind 6, the value is stored at +12, and StoreSlotHandler writes a
                        // per-kind address at +8.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952)));
                        ctx->SetU64(31, 3557604UL);
                        ctx->SetS32(5, 16);
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 6);
                        ctx->SetU64(31, 3557620UL);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(5, 5242880);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                        int condition24 = 1;
                        ctx->SetS32(5, (ctx->GetS32(5) + -29800));
                        if (condition24 != 0) goto StoreSlotHandler;
                    }
                    // Kind 7 follows the kind-6 steps with its own list head and an integer value
                    // in register 17. It shares the ClearPending, AppendPending and IntSlotLinked
                    // tails with kind 5.
                    bool condition25 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 8);
                    if (!condition25)
                    {
                        ctx->SetS32(7, 4849664);
                        // Kind 7 list head. Register 17 takes the record value before the head
                        // test, so both paths store the same integer at +12.
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
                        bool condition26 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                        if (!condition26)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                            ctx->SetU64(6, (ctx->GetU64(2) | 4UL));
                            ctx->SetS32(2, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(3));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                            bool condition27 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, -5);
                            if (condition27)
                                goto ClearPending;
                            int condition28 = 1;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                            if (condition28 != 0) goto AppendPending;
                        }
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952)));
                        ctx->SetU64(31, 3557728UL);
                        ctx->SetS32(5, 16);
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 7);
                        ctx->SetU64(31, 3557744UL);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(5, 5242880);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                        int condition29 = 1;
                        ctx->SetS32(5, (ctx->GetS32(5) + -27280));
                        if (condition29 != 0) goto StoreSlotHandler;
                    }
                    // Kind 8 has no reuse list: a new object is always obtained, set up with kind
                    // 8, and given the raw record value at +12. StoreObjectHandler then writes a
                    // different fixed address at +8, using register 17 as the object.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, 5);
                    }
                    else
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952)));
                        ctx->SetU64(31, 3557780UL);
                        ctx->SetS32(5, 16);
                        sub_003AD6B8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)));
                        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(5, 8);
                        ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                        ctx->SetU64(31, 3557808UL);
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(2, 5111808);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(16));
                        int condition30 = 1;
                        ctx->SetS32(2, (ctx->GetS32(2) + -2264));
                        if (condition30 != 0) goto StoreObjectHandler;
                    }
                    bool condition31 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 4);
                    if (condition31)
                    {
                        goto CheckKind4;
                    }
                    // Kind 5 stores a boolean. The unsigned test 0 < value makes register 17 equal
                    // to 1 for any nonzero record value and 0 for zero.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294964764)));
                    bool condition32 = (ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetU64(17, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    if (condition32) goto AllocKind5;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                    ctx->SetU64(6, (ctx->GetU64(2) | 4UL));
                    ctx->SetS32(2, 4849664);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294964764, ctx->GetU32(3));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                        goto AppendPending;
                    }
                    ctx->SetS32(3, -5);
                // Reached when the appended table is full: bit 2 is cleared again with mask -5,
                // which keeps every other bit.
                ClearPending:
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(3)));
                    int condition33 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (condition33 != 0) goto IntSlotLinked;
                // Shared append for kinds 7 and 5, with register 2 holding the table's array and
                // register 4 its count.
                AppendPending:
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                // Stores the integer (kind 7) or boolean (kind 5) value at +12, replacing the list
                // link.
                IntSlotLinked:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                    int condition34 = 1;
                    ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (condition34 != 0) goto EntryResolved;
                // Kind 5 with an empty list: a new object is obtained and set up exactly as for
                // kind 6, but with kind 5 and the boolean at +12.
                AllocKind5:
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952)));
                    ctx->SetU64(31, 3557960UL);
                    ctx->SetS32(5, 16);
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, 5);
                    ctx->SetU64(31, 3557976UL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(5, 5242880);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                    ctx->SetS32(5, (ctx->GetS32(5) + -32320));
                // Shared by kinds 6, 7 and 5 on the new-object path: the object becomes the
                // resolved pointer, and its +8 word receives the per-kind address left in register
                // 5.
                StoreSlotHandler:
                    ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
                    int condition35 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(5));
                    if (condition35 != 0) goto EntryResolved;
                // Kind 4 mirrors kind 8, with kind number 4 and its own +8 address.
                CheckKind4:
                    bool condition36 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 3);
                    if (condition36)
                    {
                        goto CheckKind3;
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952)));
                    ctx->SetU64(31, 3558020UL);
                    ctx->SetS32(5, 16);
                    sub_003AD6B8(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)));
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(5, 4);
                    ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                    ctx->SetU64(31, 3558048UL);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(2, 5111808);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(16));
                    ctx->SetS32(2, (ctx->GetS32(2) + -2128));
                // The new object from kinds 8 and 4, held in register 17, becomes the resolved
                // pointer, and its +8 word gets the address in register 2.
                StoreObjectHandler:
                    ctx->SetU64(8, (ctx->GetU64(17) + ctx->GetU64(0)));
                    int condition37 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                    if (condition37 != 0) goto EntryResolved;
                // Kind 3 resolves to the word at a fixed global address and creates no object. Any
                // kind not matched so far goes to StoreEntry with register 8 still 0 and the saved
                // entry offset already loaded.
                CheckKind3:
                    bool condition38 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                    if (condition38) goto StoreEntry;
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772)));
                EntryResolved:
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                StoreEntry:
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
                    // Same header test as in the first pass: register 5 is 1 only for kind 1 or 42
                    // with header bit 4 set.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
                    bool condition39 = (ctx->GetU64(3) == ctx->GetU64(6));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!condition39)
                    {
                        ctx->SetS32(2, 42);
                        if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto SecondFlagDone;
                    }
                    ctx->SetS32(2, (ctx->GetS32(4) >> 4));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(5, ctx->GetU64(6));
                    }
                SecondFlagDone:
                    bool condition40 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(30) & 15UL));
                    // With the flag clear, the code calls through the object's descriptor at +8.
                    // This time it uses the descriptor's halfword at +8 and its call target at
                    // +12, with 527 in register 7.
                    if (!condition40)
                    {
                        ctx->SetS32(3, 5111808);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
                        ctx->SetS32(5, (ctx->GetS32(3) + -6112));
                        ctx->SetS32(7, 527);
                        ctx->SetS32(3, 5111808);
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8))));
                        ctx->SetS32(6, (ctx->GetS32(3) + -6008));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                        uint funcAddr = ctx->GetU32(3);
                        ctx->SetU64(31, 3558200UL);
                        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                        // i mod 16 is recomputed after the call, since register 2 no longer holds
                        // it.
                        ctx->SetU64(2, (ctx->GetU64(30) & 15UL));
                    }
                    // Batch call to sub_003B35D8 when i is a multiple of 16. Both branches reload
                    // the count for the loop test.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    } else {
                        ctx->SetS32(5, 4849664);
                        ctx->SetU64(31, 3558224UL);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294958964)));
                        sub_003B35D8(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    }
                    // The loop ends once i+1 is no longer below the count, compared as signed
                    // values.
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                    ctx->SetU64(2, (ctx->GetS64(30) < ctx->GetS64(2) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
                }
            }
        // Add mode goes straight to FinishLoaded because its array pointer was relocated before
        // SecondPass. Subtract mode relocates the pointer only now, after the loop has finished
        // using the absolute address, and keeps a zero pointer at zero.
        FirstPassDone:
            bool condition41 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (condition41) goto FinishLoaded;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
            bool condition42 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
            if (condition42)
                goto L_0x00364EA0;
            int condition43 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
            if (condition43 != 0) goto L_0x00364EA0;
        // Two consecutive pointer words at the aligned cursor. Each is shifted by the delta in the
        // current direction, zero words are left untouched, and the cursor advances 8.
        L_0x00364B80:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition44 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 8);
            if (!condition44)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                bool condition45 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                if (condition45)
                    goto SecondWordAdjust;
                int condition46 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                if (condition46 != 0) goto SecondWordAdjust;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            bool condition47 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
            if (!condition47)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            }
        // The second word follows the same rule as the first: nonzero only, subtract or add by
        // mode.
        SecondWordAdjust:
            bool condition48 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
            if (!condition48)
            {
                bool condition49 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                if (condition49)
                    goto L_0x00364EA0;
                int condition50 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                if (condition50 != 0) goto L_0x00364EA0;
            }
            bool condition51 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
            if (condition51)
                goto L_0x00364EA0;
            int condition52 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            if (condition52 != 0) goto L_0x00364EA0;
        // Single pointer word, with the same effect as the handler at L_0x00364678 but the mode
        // test written the other way around.
        L_0x00364BE8:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition53 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            if (condition53) goto ReloadWord;
        // SubtractWord: the delta is removed from a nonzero word. For example, 0x00401200 with
        // delta 0x00400000 becomes 0x1200, while 0 stays 0.
        SubtractWord:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            bool condition54 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
            if (condition54)
                goto L_0x00364EA0;
            int condition55 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            if (condition55 != 0) goto L_0x00364EA0;
        ReloadWord:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // AddWord expects the word already in register 2. The delta is added to a nonzero word, so
        // 0x1200 with delta 0x00400000 becomes 0x00401200.
        AddWord:
            bool condition56 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
            if (condition56)
                goto L_0x00364EA0;
            int condition57 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            if (condition57 != 0) goto L_0x00364EA0;
        // 24-byte record: pointer at +0, count at +4, array pointer at +8 with 4-byte entries, and
        // two words at +16 and +20 that are written in subtract mode. Register 4 holds the record
        // address.
        L_0x00364C2C:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition58 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 24);
            if (!condition58)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                bool condition59 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                if (condition59)
                    goto ListHeaderAdjusted;
                int condition60 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (condition60 != 0) goto ListHeaderAdjusted;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            bool condition61 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
            if (!condition61)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            }
        ListHeaderAdjusted:
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                bool condition62 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                if (!condition62)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            }
            // Each array element is a pointer word relocated in place with the zero rule. The loop
            // reads the count from +4 on each pass and does not run when the count is zero or
            // negative.
            bool condition63 = (ctx->GetS64(2) <= 0L);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!condition63)
            {
                do
                {
                    bool condition64 = (ctx->GetU64(21) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                    if (!condition64)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        bool condition65 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                        if (condition65) goto ListItemDone;
                        int condition66 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        if (condition66 != 0) goto ListItemDone;
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    bool condition67 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                    if (!condition67)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    }
                ListItemDone:
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // Add mode ends here. Subtract mode relocates the array pointer after the loop and
            // then writes two fixed constant words, each built from a high and a low half.
            bool condition68 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (condition68) goto FinishLoaded;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
            bool condition69 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
            if (!condition69)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
            }
            ctx->SetS32(3, -1737097216);
            ctx->SetS32(2, 305397760);
            ctx->SetU64(3, (ctx->GetU64(3) | 21554UL));
            ctx->SetU64(2, (ctx->GetU64(2) | 22136UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(2));
            int condition70 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3));
            if (condition70 != 0) goto L_0x00364EA0;
        // Aligned skip: the cursor is rounded up to 4 and then runs into the next handler, which
        // moves it on 4 bytes without reading the word.
        L_0x00364D14:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
        // Unaligned 4-byte skip.
        L_0x00364D24:
            int condition71 = 1;
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            if (condition71 != 0) goto L_0x00364EA0;
        // Self-relative word: it is adjusted by the cursor position just past it (register 18
        // after the +4), not by the delta, and zero is not treated specially. For example, a word
        // at 0x1000 holding 0x1100 becomes 0x1100 - 0x1004 = 0xFC in subtract mode, and add mode
        // turns 0xFC back into 0x1100.
        L_0x00364D2C:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition72 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            if (!condition72)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(18)));
                int condition73 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                if (condition73 != 0) goto L_0x00364EA0;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(2)));
            int condition74 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            if (condition74 != 0) goto L_0x00364EA0;
        // 28-byte record: pointer at +0, count at +4, array pointer at +12 with 8-byte elements,
        // and two words at +24 and +20 that are written in subtract mode.
        L_0x00364D68:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool condition75 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 28);
            if (!condition75)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                bool condition76 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                if (condition76)
                    goto PairListHeaderAdjusted;
                int condition77 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (condition77 != 0) goto PairListHeaderAdjusted;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            bool condition78 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
            if (!condition78)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            }
        PairListHeaderAdjusted:
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
                bool condition79 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                if (!condition79)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            }
            bool condition80 = (ctx->GetS64(2) <= 0L);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!condition80)
            {
                do
                {
                    bool condition81 = (ctx->GetU64(21) == ctx->GetU64(0));
                    // Element address = array + i*8, and only the word at +4 of each element is
                    // changed. For example, i = 2 adjusts array + 20.
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 3));
                    if (!condition81)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                        bool condition82 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                        if (condition82) goto PairItemDone;
                        int condition83 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        if (condition83 != 0) goto PairItemDone;
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
                    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                    bool condition84 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                    if (!condition84)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    }
                PairItemDone:
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // As with the 24-byte record, add mode ends here, and subtract mode relocates the
            // array pointer only after the element loop.
            bool condition85 = (ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (condition85) goto FinishLoaded;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
            bool condition86 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
            if (!condition86)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
            }
            ctx->SetS32(3, -1737097216);
            ctx->SetS32(2, 305397760);
            ctx->SetU64(3, (ctx->GetU64(3) | 21554UL));
            ctx->SetU64(2, (ctx->GetU64(2) | 22136UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
            int condition87 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(3));
            if (condition87 != 0) goto L_0x00364EA0;
        // 20-byte record whose byte at +12 carries a flag in bit 2. Only when that bit is clear is
        // the pointer at +16 relocated, with the zero rule. For example, byte 0x04 leaves +16
        // alone, while 0x03 relocates it.
        L_0x00364E54:
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (ctx->GetS32(18) + 3));
            ctx->SetU64(2, (ctx->GetU64(2) | 65532UL));
            ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 12)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            bool condition88 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 20);
            if (!condition88)
            {
                bool condition89 = (ctx->GetU64(21) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16)));
                if (!condition89)
                {
                    bool condition90 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                    if (condition90) goto L_0x00364EA0;
                    int condition91 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
                    if (condition91 != 0) goto L_0x00364EA0;
                }
                bool condition92 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                if (!condition92)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
                }
            }
        }
    // Common end of every handler: register 2 is reset to the high half of the global word's
    // address.
    L_0x00364EA0:
        ctx->SetS32(2, 4849664);
    // FinishLoaded expects register 2 to hold that high half; the add-mode exits that jump here
    // set it themselves first.
    FinishLoaded:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964)));
    NextOp:
        ctx->SetU64(31, 3559088UL);
        sub_003B35D8(ctx, ram);
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))));
        bool condition93 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        // A nonzero byte is dispatched again; a zero byte ends the stream and leads to the
        // epilogue.
        if (condition93) goto DispatchOp;
        // Restores the saved registers from the same frame offsets used on entry, so the caller
        // sees them with their entry values.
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
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        // Releases the frame, and control returns through the dispatcher to the address in
        // register 31, which was restored from +16.
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
