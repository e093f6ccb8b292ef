/*
 * Runs one step of a state machine over the emulated register file and RAM. It takes a state
 * record pointer in r4 and reads a state index from offset 12. For indexes 0 through 10 it fetches
 * a code address from an 11-word table and runs the case whose label matches that address. Cases
 * call sibling routines directly, or make table-driven calls through
 * RuntimeDispatcher.CallIndirect, passing arguments in r4–r7 and reading results from r2. Unless a
 * case clears the count flag, the index at offset 12 is then incremented, and two cases also call
 * sub_0026EDC8. A 192-byte frame on the r29 stack holds the saved registers 16–23 and r31, which
 * are restored before r31 is handed to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The record pointer arrives in r4 and is kept in r20 for the whole call. r23 holds the
        /// constant 5308416 throughout, so the address r23 + 19376 = 5327792 can be rebuilt after
        /// any call without keeping it in a register.
        /// </summary>
        public static unsafe void sub_0026E050(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher returns true for this entry address, the whole body is skipped,
            // so no frame is built and nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x0026E050, ctx, ram)) return;
            // Reserves 192 bytes below r29. The saves that follow use offsets 48 to 176, and
            // offsets 0 to 47 are left for the zeroed words at sp+0 and sp+4, the 16-byte buffer
            // at sp+16 and the out-word at sp+32.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
            // Copies the incoming r4 into r20 before r4 is overwritten with 5308416 two lines
            // below; every later access to the record goes through r20.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            // r4 still holds 5308416 here, so r23 gets that base; r4 only becomes 5327792 (5308416
            // + 19376) afterwards, as the argument to sub_00349EE8.
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // r16 takes the state index from record offset 12 before the call, and is tested only
            // after sub_00349EE8 returns.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            // Zeroes the two words at sp+0 and sp+4; nothing later in this routine reads them
            // back.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)ctx->GetU32(0));
            // Each call is preceded by loading r31 with a return value, mirroring a link register;
            // r31 is saved in the frame and restored before OnReturn.
            ctx->SetU64(31, 2547864ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32(0));
            sub_00349EE8(ctx, ram);
            // The comparison is unsigned, so any index of 11 or more leaves r2 at 0 and the
            // routine skips every case and goes straight to the register restore.
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 11ul) ? 1 : 0));
            {
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                // r2 gets 4980736 before the branch, and the next steps lower it by 5392 to the
                // table base 4975344; each entry is 4 bytes, so index 3 reads the word at 4975344
                // + 12 = 4975356.
                ctx->SetS32(2, 4980736);
                if (!c) {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -5392);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // count decides whether the index at record offset 12 is incremented after the
                    // case; step decides whether sub_0026EDC8 is called. Each case may change
                    // either one.
                    bool count = true;
                    bool step = false;
                    // The switch compares the word loaded from the table with the known case
                    // addresses; any other value falls to the default jump.
                    switch (ctx->GetU32(4))
                    {
                        case 0x0026E0BC:
                            ctx->SetS32(2, 4784128);
                            // Reads the word at 4784128 + 10500 = 4794628, and sub_0026A170 runs
                            // only when it is nonzero, with r5 = 6 and r6 = 0.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500));
                            {
                                bool d = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(5, 6);
                                if (!d) {
                                    ctx->SetU64(31, 2547924ul);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_0026A170(ctx, ram);
                                }
                                ctx->SetS32(2, 4849664);
                                // Loads an object pointer from 4849664 + 1648 = 4851312. Its first
                                // word points to a table in which each slot is a signed 16-bit
                                // adjustment followed by a 4-byte address; the adjustment is added
                                // to the object pointer to form r4, and the call goes to the
                                // address.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                                {
                                    uint b = ctx->GetU32(2);
                                    ctx->SetU64(31, 2547952ul);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(b, ctx, ram);
                                }
                                ctx->SetS32(3, 5308416);
                                ctx->SetS32(5, 3);
                                ctx->SetU64(31, 2547968ul);
                                // The offset 4294944404 wraps in 32-bit unsigned addition, so the
                                // word is read from 5308416 − 22892 = 5285524 and passed to
                                // sub_00249FB8 with r5 = 3.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944404));
                                sub_00249FB8(ctx, ram);
                                ctx->SetS32(2, ctx->GetS32(23) + 19376);
                                // Reads the word at 5327792 + 192 = 5327984; sub_0034A268 is
                                // called with r4 = 5308416 + 19760 = 5328176 only when that word
                                // is nonzero.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192));
                                {
                                    bool f = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(4, 5308416);
                                    if (!f) {
                                        ctx->SetU64(31, 2547992ul);
                                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                        sub_0034A268(ctx, ram);
                                    }
                                }
                            }
                            break;
                        case 0x0026E120:
                            ctx->SetU64(31, 2548008ul);
                            // Receives whatever r4 and r5 hold at this point: r4 is the code
                            // address just loaded from the table.
                            sub_00345090(ctx, ram);
                            break;
                        case 0x0026E130:
                            ctx->SetU64(31, 2548024ul);
                            // sp+16 addresses a 16-byte buffer inside the frame. It is passed to
                            // sub_003E20B0, then to sub_003E20E0 with size 16, then to
                            // sub_003E20B8 with r5 = 2.
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            sub_003E20B0(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 2548036ul);
                            ctx->SetS32(5, 16);
                            sub_003E20E0(ctx, ram);
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            // The wrapped offset reads the word at 5308416 − 22776 = 5285640 into
                            // r16; its zero test after the call decides whether the index
                            // advances.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520));
                            ctx->SetU64(31, 2548056ul);
                            ctx->SetS32(5, 2);
                            sub_003E20B8(ctx, ram);
                            {
                                bool i = ctx->GetU64(16) == ctx->GetU64(0);
                                // Reloads the caller's r16 from its save slot at sp+176, because
                                // r16 was reused for the flag word; the epilogue loads the same
                                // slot again.
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
                                if (i) {
                                    count = false;
                                }
                            }
                            break;
                        case 0x0026E168:
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(3, 4849664);
                            // r22 gets the word at 5308416 − 22868 = 5285548 and stays unchanged
                            // for the rest of this case, as r4 for the sub_00251… calls.
                            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
                            ctx->SetS32(18, 5308416);
                            // The word at 4849664 − 22792 = 4826872 is copied to 5308416 + 4852 =
                            // 5313268, which later calls read as their first argument or as a
                            // halfword.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944504));
                            ctx->SetS32(5, 1);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(31, 2548108ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4852, (uint)ctx->GetU32(2));
                            // Asks sub_002517A8 for an object using r22 with r5 = 1; the result in
                            // r2 is kept in r17.
                            sub_002517A8(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            {
                                // k is true when r17 is nonzero, so the block below runs only when
                                // the first lookup returned 0, retrying with sub_002518D8 and the
                                // same arguments.
                                bool k = !(ctx->GetU64(17) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(23) + 19376);
                                if (!k) {
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2548132ul);
                                    ctx->SetS32(5, 1);
                                    sub_002518D8(ctx, ram);
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    // r16 is set to 5327792 on both paths, because the call in
                                    // this branch comes between the two settings.
                                    ctx->SetS32(16, ctx->GetS32(23) + 19376);
                                }
                            }
                            // The word at 5327792 + 192 picks the path: nonzero makes a second
                            // lookup with r5 = 0 after clearing offset 172, and zero uses the
                            // object already in r17.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                            {
                                bool l = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!l) {
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2548164ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, (uint)ctx->GetU32(0));
                                    sub_002517A8(ctx, ram);
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4852));
                                    ctx->SetU64(31, 2548180ul);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    // Passes the word kept at 5313268 and the object from r17.
                                    sub_0034B4D0(ctx, ram);
                                } else {
                                    // Calls slot 168/172 of the object's table; the result in r2
                                    // is stored at 5327792 + 172 before sub_0034B4D0 is called.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                                    {
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2548208ul);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4852));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2548224ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, (uint)ctx->GetU32(2));
                                    sub_0034B4D0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    // r5 is 0 for this slot 72/76 call. The block after it runs
                                    // only when this call returns 0.
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                                    {
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2548248ul);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }
                                    {
                                        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        // r5 = sp+32 is set before the test so sub_00251980
                                        // receives the out-word's address; the word is zeroed
                                        // first, so it stays 0 if the call writes nothing.
                                        ctx->SetS32(5, ctx->GetS32(29) + 32);
                                        if (!o) {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, (uint)ctx->GetU32(0));
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2548272ul);
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_00251980(ctx, ram);
                                            // Each later use reloads the word at sp+32 from memory
                                            // rather than keeping it in a register across the
                                            // calls.
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2548288ul);
                                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_002055D8(ctx, ram);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                            ctx->SetS32(5, 37);
                                            ctx->SetU64(31, 2548304ul);
                                            ctx->SetS32(6, 27);
                                            // Calls sub_00251430 twice on the out object, first
                                            // with 37 and 27, then with 43 and a halfword.
                                            sub_00251430(ctx, ram);
                                            // Reads only 16 bits, sign-extended, of the word
                                            // stored at 5313268 earlier in this case.
                                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4852));
                                            ctx->SetS32(5, 43);
                                            ctx->SetU64(31, 2548320ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                            sub_00251430(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                            // Copies the signed halfword at offset 4 of the out
                                            // object into 5327792 + 168.
                                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, (uint)ctx->GetU32(3));
                                        }
                                    }
                                }
                            }
                            {
                                // The scan below needs a nonzero object in r17 and a zero word at
                                // 5327792 + 192.
                                bool p = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(23) + 19376);
                                if (!p) {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192));
                                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        // r18 starts at −1 to mean no index found yet, and r16
                                        // becomes the loop index starting at 0.
                                        ctx->SetS32(18, -1);
                                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                                        {
                                            uint target = ctx->GetU32(2);
                                            ctx->SetU64(31, 2548380ul);
                                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        }
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        // The slot 64/68 result becomes the item count in r21, and
                                        // the slot 376/380 result is kept in r19; the loop runs
                                        // only if r19 is nonzero and r21 is above 0.
                                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380));
                                        {
                                            uint target = ctx->GetU32(2);
                                            ctx->SetU64(31, 2548404ul);
                                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        }
                                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                        {
                                            bool s = ctx->GetU64(19) == ctx->GetU64(0);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            if (!s && ctx->GetS64(21) > 0L) {
                                                while (true) {
                                                    // Each pass passes the current index in r5 to slot
                                                    // 72/76 and gets an item pointer, or 0, in r2.
                                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                                                    {
                                                        uint target = ctx->GetU32(2);
                                                        ctx->SetU64(31, 2548444ul);
                                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                                    }
                                                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetU64(31, 2548464ul);
                                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                        // Looks up the item's first word through
                                                        // sub_002515B8 with r22; a nonzero result has its
                                                        // word at 12 followed and that object's word at 188
                                                        // tested.
                                                        sub_002515B8(ctx, ram);
                                                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
                                                            bool u = ctx->GetU64(3) == ctx->GetU64(0);
                                                            // ~(0 | r18) is 0 only when r18 is all ones, so r18
                                                            // takes the index only while it is still −1. With
                                                            // r21 = 3 and items 1 and 2 qualifying, r18 becomes
                                                            // 1 and stays 1.
                                                            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(18)));
                                                            if (!u && ctx->GetU64(2) == 0ul) {
                                                                ctx->SetU64(18, ctx->GetU64(16));
                                                            }
                                                        }
                                                    }
                                                    // The loop ends when r19 is zero, or once the
                                                    // incremented index reaches r21. Example: r21 = 2
                                                    // stops after indexes 0 and 1.
                                                    bool v = ctx->GetU64(19) == ctx->GetU64(0);
                                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                                    if (v) {
                                                        break;
                                                    }
                                                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0));
                                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                                        break;
                                                    }
                                                    // r3 is reloaded from the object's first word
                                                    // because the calls in the body overwrite it, and
                                                    // the next pass needs it as the table pointer.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                                }
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            }
                                        }
                                        // Turns a −1 left in r18, meaning no qualifying item, into
                                        // 0 before it is passed on.
                                        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(18)));
                                        if (ctx->GetU64(2) == 0ul) {
                                            ctx->SetU64(18, ctx->GetU64(0));
                                        }
                                        ctx->SetS32(16, ctx->GetS32(23) + 19376);
                                        // r3 is still the table pointer reloaded after the scan.
                                        // Slot 168/172 supplies the r5 argument for sub_00326778,
                                        // which receives r16 = 5327792.
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                                        {
                                            uint target = ctx->GetU32(2);
                                            ctx->SetU64(31, 2548544ul);
                                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        }
                                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 2548556ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00326778(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, 2548572ul);
                                        ctx->SetS32(5, 1);
                                        // Passes r16 = 5327792, r5 = 1 and the chosen index, or 0,
                                        // in r6.
                                        sub_00349920(ctx, ram);
                                    }
                                }
                            }
                            break;
                        case 0x0026E364:
                            ctx->SetU64(31, 2548588ul);
                            // Repeats the buffer sequence at sp+16 used by the 0x0026E130 case,
                            // and again tests the word read from 5285640.
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            sub_003E20B0(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 2548600ul);
                            ctx->SetS32(5, 16);
                            sub_003E20E0(ctx, ram);
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520));
                            ctx->SetU64(31, 2548620ul);
                            ctx->SetS32(5, 2);
                            sub_003E20B8(ctx, ram);
                            {
                                bool y = ctx->GetU64(16) == ctx->GetU64(0);
                                // r16 is reset to 5327792 on both paths, so the flag word no
                                // longer occupies it.
                                ctx->SetS32(16, ctx->GetS32(23) + 19376);
                                if (y) {
                                    count = false;
                                } else {
                                    // sub_0028DB48 and sub_00294BD8 run only when the word at
                                    // 5327792 + 76 is zero and the word at + 72 is nonzero.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                                        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                                            ctx->SetU64(31, 2548660ul);
                                            sub_0028DB48(ctx, ram);
                                            ctx->SetU64(31, 2548668ul);
                                            // The word at 5327792 + 72 is reloaded from memory for
                                            // the second call rather than reused from r4.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                                            sub_00294BD8(ctx, ram);
                                        }
                                    }
                                }
                            }
                            break;
                        case 0x0026E3C4:
                            ctx->SetS32(16, ctx->GetS32(23) + 19376);
                            // r5 gets the object pointer at 5327792 + 72. When it is zero, both
                            // calls are skipped, and so are the clearing of the pointer and the
                            // sub_00343C28 call.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                            {
                                bool aa = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetS32(2, 5308416);
                                if (!aa) {
                                    // This object's table pointer sits at its offset 132 rather
                                    // than at its start; slot 64/68 returning 0 clears count, so
                                    // the index does not advance.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                                    {
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2548712ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        count = false;
                                    } else {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                                        bool ac = ctx->GetU64(6) == ctx->GetU64(0);
                                        ctx->SetS32(5, 3);
                                        if (!ac) {
                                            // Calls slot 8/12 of the same object with r5 = 3,
                                            // after reloading the pointer from memory.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                            uint target = ctx->GetU32(3);
                                            ctx->SetU64(31, 2548752ul);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        }
                                        ctx->SetS32(2, 5308416);
                                    }
                                }
                                // r2 is 5308416 on every path that reaches here with count set, so
                                // r5 gets the word at 5313268. The pointer at 5327792 + 72 is then
                                // cleared, and sub_00343C28 receives r4 = 5314776.
                                if (count) {
                                    ctx->SetS32(3, ctx->GetS32(23) + 19376);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4852));
                                    ctx->SetS32(4, 5308416);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 72, (uint)ctx->GetU32(0));
                                    ctx->SetU64(31, 2548780ul);
                                    ctx->SetS32(4, ctx->GetS32(4) + 6360);
                                    sub_00343C28(ctx, ram);
                                }
                            }
                            break;
                        case 0x0026E434:
                            ctx->SetS32(16, 4849664);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            // r16 = 4849664 − 25256 = 4824408 and is passed as r5 to both
                            // sub_002E8540 calls, which differ only in r4: first 0, then 1, each
                            // with r6 = 2 and r7 = 1.
                            ctx->SetS32(16, ctx->GetS32(16) + -25256);
                            ctx->SetS32(6, 2);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2548816ul);
                            ctx->SetS32(7, 1);
                            sub_002E8540(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, 1);
                            ctx->SetS32(6, 2);
                            ctx->SetU64(31, 2548836ul);
                            ctx->SetS32(7, 1);
                            sub_002E8540(ctx, ram);
                            ctx->SetS32(2, 4784128);
                            ctx->SetU64(31, 2548848ul);
                            // Passes the word at 4784128 + 9400 = 4793528.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400));
                            sub_00252D50(ctx, ram);
                            break;
                        case 0x0026E470:
                            // Does nothing itself; count stays set, so the index is simply
                            // incremented.
                            break;
                        case 0x0026E480:
                            ctx->SetS32(3, 4784128);
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(7, 4784128);
                            // Passes the words at 4793528, 5285548 and 4784128 + 9408 = 4793536 as
                            // r5, r4 and r6.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9400));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
                            ctx->SetS32(16, ctx->GetS32(23) + 19376);
                            ctx->SetU64(31, 2548896ul);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 9408));
                            sub_00204220(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                            // Only when the word at 5327792 + 192 is zero, sub_0034E188 gets the
                            // address 5327992 and its result goes to sub_00251430 with 43 and the
                            // halfword at 5313268.
                            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                ctx->SetU64(31, 2548916ul);
                                ctx->SetS32(4, ctx->GetS32(16) + 200);
                                sub_0034E188(ctx, ram);
                                ctx->SetS32(3, 5308416);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4852));
                                ctx->SetU64(31, 2548936ul);
                                ctx->SetS32(5, 43);
                                sub_00251430(ctx, ram);
                            }
                            ctx->SetU64(31, 2548944ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00326658(ctx, ram);
                            // The same word is read again after sub_00326658; when it is nonzero,
                            // the word at 5308416 + 20932 = 5329348 is cleared.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                            {
                                bool ag = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 5308416);
                                if (!ag) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20932, (uint)ctx->GetU32(0));
                                }
                            }
                            ctx->SetU64(31, 2548968ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00349A30(ctx, ram);
                            // This case leaves count set and also sets step, so it both advances
                            // the index and calls sub_0026EDC8.
                            step = true;
                            break;
                        case 0x0026E4F4:
                            // Clears count and sets step, so only sub_0026EDC8 runs and the index
                            // stays where it is.
                            count = false;
                            step = true;
                            break;
                        default:
                            // An unmatched table word is handed to the dispatcher as a jump
                            // target, and the method returns at once without running the register
                            // restore below.
                            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                            return;
                    }
                    if (count) {
                        // Re-reads offset 12 instead of reusing r16, which many cases overwrite.
                        // Index 4 is stored back as 5.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, (uint)ctx->GetU32(2));
                    }
                    if (step) {
                        // r4 comes from record offset 8, FPU register 12 is set to the bit pattern
                        // 0 (0.0f), and r5 = 13.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(31, 2548996ul);
                        ctx->SetS32(5, 13);
                        sub_0026EDC8(ctx, ram);
                    }
                }
            }
            // Reloads every saved register from the same offsets used at entry, then adds 192 back
            // to r29 so the stack pointer matches its value on entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Passes the restored r31 to the dispatcher as the value to continue from.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
