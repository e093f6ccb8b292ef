/*
 * Takes an object in register 4 and asks sub_002517A8 for a record tied to it. If there is no
 * record it returns 0 in register 2 at once; otherwise it returns 1 when done. First it walks the
 * record's items and, for each item whose key matches no in-use 64-byte slot in the object's slot
 * array, appends a value from sub_002515B8 to a word list kept in the stack frame. Those list
 * entries go through sub_002056A8 and sub_002057E0, the whole range goes to sub_00463750, and the
 * list is emptied. It then visits slots 0 to 5: flagged slots get fixed keys written into a
 * container at slot offsets 4 and 8 and a new handle at offset 36, and every in-use slot whose
 * handle resolves is set up through a fixed series of calls. The list buffer is released before
 * the saved registers are restored.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the object pointer from register 4 and leaves 0 or 1 in register 2. Registers 16–23,
    /// 30 and 31 are saved in the frame and restored at L15, so callers' values in them survive the
    /// call.
    /// </summary>
    public static void sub_00327608(CpuContext* ctx, byte* ram)
    {
        // If the runtime dispatcher reports that it has handled this entry, the whole body is
        // skipped. No frame has been reserved yet, so returning here leaves the stack pointer
        // untouched.
        if (RuntimeDispatcher.CheckEntry(3307016u, ctx, ram)) { return; }
        // Reserves 336 bytes on register 29, the stack pointer. Frame use below: 0/4/8 are the
        // list's start, end and limit words; 16–152 hold iterators, pairs and key cells; 156–164
        // hold temporaries; 176 holds the return address; 192–320 hold saved registers. The
        // epilogue at L15 adds the 336 back.
        ctx->SetS32(29,(ctx->GetS32(29) + -336));
        // This base, plus the wrapping offset 4294944428, addresses a global word that is the
        // first argument of many calls below. Register 2 is overwritten by every call, so the base
        // is loaded again each time the word is needed.
        ctx->SetS32(2,5308416);
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 272u),(ctx->GetVec(19)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 192u),(ctx->GetVec(30)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 320u),(ctx->GetVec(16)));
        // Register 30 keeps the incoming object for the whole run. Its word at 108 points to the
        // slot array and its word at 68 is the key for the first lookup.
        ctx->SetU64(30,(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 304u),(ctx->GetVec(17)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 288u),(ctx->GetVec(18)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 256u),(ctx->GetVec(20)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 240u),(ctx->GetVec(21)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 224u),(ctx->GetVec(22)));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29) + 208u),(ctx->GetVec(23)));
        Ps2Memory.Write64(ctx,ram,(ctx->GetU32(29) + 176u),(ctx->GetU64(31)));
        // The call gets the global word as first argument and the object's word at 68 as second.
        // Before each call register 31 is set to the address the callee returns to through the
        // dispatcher.
        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
        ctx->SetU64(31,3307080);
        ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(30) + 68u))));
        sub_002517A8(ctx, ram);
        // The record returned by sub_002517A8 is kept in register 19 for the item phase.
        ctx->SetU64(19,(ctx->GetU64(2) + ctx->GetU64(0)));
        if ((ctx->GetU64(19) != ctx->GetU64(0)))
        {
            // The record's first word points to its method table. Each entry used here is a pair:
            // a signed 16-bit adjustment that is added to the record pointer to form the receiver,
            // then a function address one word later.
            ctx->SetS32(6,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19) + 0u))));
        }
        else
        {
            var c = (int)(1);
            ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
            if (c != 0) goto L15;
        }
        // Register 18 is the item index and starts at 0.
        ctx->SetU64(18,(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(30) + 108u))));
        ctx->SetS32(4,(int)(((short)(Ps2Memory.Read16(ctx,ram,(ctx->GetU32(6) + 152u))))));
        // The second argument is the word at offset 384 of the block the object's slot-array
        // pointer refers to.
        ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 384u))));
        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6) + 156u))));
        var d = (ctx->GetU32(3));
        ctx->SetU64(31,3307128);
        // Receiver = record + signed adjustment. For example, an adjustment of −8 passes the
        // record address minus 8.
        ctx->SetS32(4,(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29)),(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 4u),(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 8u),(ctx->GetU32(0)));
        // Reloads the method table for the second call (adjustment at 64, function at 68). Its
        // return value is the item count.
        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19) + 0u))));
        ctx->SetS32(4,(int)(((short)(Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3) + 64u))))));
        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3) + 68u))));
        var e = (ctx->GetU32(2));
        ctx->SetU64(31,3307160);
        ctx->SetS32(4,(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(e, ctx, ram);
        // Register 22 keeps the item count as the outer loop bound.
        ctx->SetU64(22,(ctx->GetU64(2) + ctx->GetU64(0)));
        var f = (ctx->GetS64(22) <= 0L);
        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
        if (!f)
        {
            // Register 23 is a base for the slot-limit word at offset 10180. The limit is read
            // from memory again on every pass, so a change made by a callee is seen.
            ctx->SetS32(23,4784128);
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(23) + 10180u))));
            bool m;
            do
            {
                // For each item, register 17 walks the slot indices from 0, and register 16
                // becomes 1 once any slot matches. Both are reset for every item.
                ctx->SetU64(17,(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                var g = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(21,(ctx->GetS32(18) + 1));
                // With a slot limit of zero no slot is checked, so the item counts as unmatched
                // and is appended.
                if (!g)
                {
                    ctx->SetS32(20,1);
                    ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19) + 0u))));
                    while(true)
                    {
                        // The item index is the second argument of the method-table entry at
                        // 72/76. The call returns a pointer whose first word is the item's key.
                        ctx->SetU64(5,(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(4,(int)(((short)(Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3) + 72u))))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3) + 76u))));
                        var h = (ctx->GetU32(2));
                        ctx->SetU64(31,3307228);
                        ctx->SetS32(4,(ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(h, ctx, ram);
                        ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        // Slot address = slot array + index × 64; for example, index 3 gives array
                        // + 192. A slot counts only when its word at 52 is nonzero, and it matches
                        // when its word at 36 equals the item key.
                        ctx->SetS32(4,((int)(ctx->GetU32(17)) << 6));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(30) + 108u))));
                        ctx->SetS32(4,(ctx->GetS32(4) + ctx->GetS32(2)));
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(4) + 52u))));
                        var i = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(23) + 10180u))));
                        if (!i)
                        {
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(4) + 36u))));
                            // XOR with the key gives zero exactly when the two words are equal.
                            ctx->SetU64(2,(ctx->GetU64(2) ^ ctx->GetU64(5)));
                            if ((ctx->GetU64(2) == 0ul))
                            {
                                // Register 20 is fixed at 1, so this sets the match flag; later
                                // slots never clear it.
                                ctx->SetU64(16,(ctx->GetU64(20)));
                            }
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(23) + 10180u))));
                        }
                        // Unsigned compare of the next index against the limit: the loop ends when
                        // the index reaches the limit, so every slot below the limit is checked
                        // for each item.
                        ctx->SetS32(17,(ctx->GetS32(17) + 1));
                        ctx->SetU64(2,((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) goto break_3;
                        // The record's method table is read again for the next slot's call.
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19) + 0u))));
                    }
                    break_3: ;
                }
                var j = !((ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetU64(18,(ctx->GetU64(21) + ctx->GetU64(0)));
                // An unmatched item adds one list entry. sub_002515B8 is called with the global
                // word and 0, and its result in register 3 is appended.
                if (!j)
                {
                    ctx->SetS32(2,5308416);
                    ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31,3307312);
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                    sub_002515B8(ctx, ram);
                    ctx->SetU64(3,(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
                    ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 8u))));
                    ctx->SetS32(6,(ctx->GetS32(29) + 112));
                    // Append step: if end is below limit, the value is stored at end and end moves
                    // up 4 bytes. For example, end S + 4 with limit S + 16 stores at S + 4 and
                    // becomes S + 8.
                    ctx->SetU64(2,((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                    var k = (ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 112u),(ctx->GetU32(3)));
                    if (!k)
                    {
                        ctx->SetS32(2,(ctx->GetS32(5) + 4));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 4u),(ctx->GetU32(2)));
                        var l = (int)(1);
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(5)),(ctx->GetU32(3)));
                        if (l != 0) goto L0;
                    }
                    // When end has reached limit, sub_00241720 gets the header address in register
                    // 4 and the value's address in register 6, and is left to place the value.
                    ctx->SetU64(31,3307364);
                    ctx->SetU64(4,(ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00241720(ctx, ram);
                    L0: ;
                    ctx->SetU64(18,(ctx->GetU64(21) + ctx->GetU64(0)));
                }
                // The outer loop continues while the next index is below the signed count in
                // register 22.
                ctx->SetU64(2,((ctx->GetS64(18) < ctx->GetS64(22)) ? 1 : 0));
                m = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(23) + 10180u))));
            }
            while (m);
            // Register 3 carries the current list end into the count step below.
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
        }
        ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 0u))));
        // Entry count = (end − start) / 4; for example, start S and end S + 12 give 3. An empty
        // list skips the whole per-entry stage.
        ctx->SetS32(2,(ctx->GetS32(3) - ctx->GetS32(5)));
        ctx->SetS32(2,(ctx->GetS32(2) >> 2));
        var n = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is the walking pointer and starts at the list start.
        ctx->SetU64(16,(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!n)
        {
            // Each stored word goes, with the global word, first to sub_002056A8 with third
            // argument 0 and then to sub_002057E0. The pointer moves 4 bytes per entry and stops
            // at the end, which is read again from the header on every pass.
            var o = (ctx->GetU64(16) == ctx->GetU64(3));
            ctx->SetS32(17,5308416);
            if (!o)
            {
                ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16) + 0u))));
                while(true)
                {
                    ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31,3307428);
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(17) + 4294944428))));
                    sub_002056A8(ctx, ram);
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16) + 0u))));
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(17) + 4294944428))));
                    ctx->SetU64(31,3307444);
                    ctx->SetS32(16,(ctx->GetS32(16) + 4));
                    sub_002057E0(ctx, ram);
                    ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
                    if ((ctx->GetU64(16) == ctx->GetU64(3))) break;
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16) + 0u))));
                }
            }
            ctx->SetS32(17,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 0u))));
            ctx->SetU64(18,(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
            ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(4,(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31,3307484);
            ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));
            // The whole range from start to end goes to sub_00463750 with third argument 0. Its
            // result in register 3 is a position compared with the end below.
            sub_00463750(ctx, ram);
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
            ctx->SetU64(3,(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2,((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 4u))));
            }
            else
            {
                ctx->SetS32(3,(ctx->GetS32(3) + 4));
                bool p;
                do
                {
                    ctx->SetU64(2,((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    p = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(3,(ctx->GetS32(3) + 4));
                }
                while (p);
                ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 4u))));
            }
            // The end is lowered by (end − start), so it becomes equal to the start: the list is
            // empty but keeps its buffer. For example, end S + 12 becomes S + 12 − 12 = S.
            ctx->SetS32(3,(ctx->GetS32(16) - ctx->GetS32(17)));
            ctx->SetS32(2,(ctx->GetS32(2) - ctx->GetS32(3)));
            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(18) + 4u),(ctx->GetU32(2)));
        }
        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(30) + 108u))));
        while(true)
        {
            // Frame 164 holds index + 1, so every path through the body can resume with the next
            // index from memory after calls that reuse register 16.
            ctx->SetS32(2,(ctx->GetS32(16) + 1));
            ctx->SetS32(3,((int)(ctx->GetU32(16)) << 6));
            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 164u),(ctx->GetU32(2)));
            // Slot address = slot array + index × 64; for example, index 5 gives array + 320.
            ctx->SetS32(21,(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 52u))));
            // A slot whose word at 52 is zero is skipped, and the index is read back from frame
            // 164.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 164u))));
            }
            else
            {
                ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 56u))));
                var q = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2,5308416);
                if (!q)
                {
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 36u))));
                    // A zero handle at 36 only moves the index on; there is no old value to pass
                    // through the calls below.
                    if ((ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16,(ctx->GetS32(16) + 1));
                    }
                    else
                    {
                        ctx->SetU64(31,3307620);
                        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                        sub_002515B8(ctx, ram);
                        // The value sub_002515B8 returns for the old handle is kept in register
                        // 19. If it is zero, all remaining work for this slot is skipped through
                        // L13.
                        ctx->SetU64(19,(ctx->GetU64(2) + ctx->GetU64(0)));
                        var r = (ctx->GetU64(19) == ctx->GetU64(0));
                        ctx->SetS32(2,5308416);
                        if (r) goto L13;
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                        ctx->SetU64(31,3307648);
                        ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                        // The resolved value goes through the same sub_002056A8 / sub_002057E0
                        // pair used for the list entries.
                        sub_002056A8(ctx, ram);
                        ctx->SetS32(2,5308416);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3307664);
                        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                        sub_002057E0(ctx, ram);
                        ctx->SetS32(16,(ctx->GetS32(16) + 1));
                    }
                    ctx->SetS32(2,(ctx->GetS32(29) + 156));
                    Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 164u),(ctx->GetU32(16)));
                    ctx->SetS32(20,8);
                    Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 160u),(ctx->GetU32(2)));
                    // Fixed arguments for the fill loops: register 17 = slot + 4 and register 19 =
                    // slot + 8 are the container parts passed to the lookup and end calls. Frames
                    // 116 and 120 are key cells; frames 32, 48, 64, 80 and 96 are iterator and
                    // pair scratch.
                    ctx->SetS32(17,(ctx->GetS32(21) + 4));
                    ctx->SetS32(18,(ctx->GetS32(29) + 116));
                    ctx->SetS32(19,(ctx->GetS32(21) + 8));
                    ctx->SetS32(22,(ctx->GetS32(29) + 120));
                    ctx->SetS32(23,(ctx->GetS32(29) + 64));
                    ctx->SetS32(4,(ctx->GetS32(29) + 32));
                    bool t;
                    // Keys 8 to 17 in register 20. sub_00256118 looks up the key and stores an
                    // iterator at frame 32, and sub_002560F8 stores the end position at frame 48.
                    // A (key, 0) pair is inserted when the position equals the end or holds a
                    // larger key. In both cases the element's 16-bit field at 4 is then set to 0.
                    do
                    {
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 116u),(ctx->GetU32(20)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3307728);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4,(ctx->GetS32(29) + 48));
                        ctx->SetU64(31,3307744);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 48u))));
                        // Equal iterator words mean the lookup ran past every element, so the key
                        // is absent.
                        if ((ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(16,1);
                        }
                        else
                        {
                            ctx->SetU64(31,3307768);
                            ctx->SetS32(4,(ctx->GetS32(29) + 32));
                            // sub_00256158 turns the iterator into an element pointer whose first
                            // word is the stored key.
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 116u))));
                            // Signed compare of wanted key < found key. True means the key is
                            // absent, because the position holds the next larger key.
                            ctx->SetU64(2,((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                            {
                                ctx->SetS32(16,1);
                            }
                        }
                        var s = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(4,(ctx->GetS32(29) + 80));
                        if (!s)
                        {
                            ctx->SetU64(31,3307804);
                            ctx->SetS32(5,(ctx->GetS32(29) + 32));
                            // Insert: sub_00256108 is called with frame 80 and iterator 32. The
                            // pair at 96 gets the key and a 16-bit zero at 100. sub_00256168
                            // receives the container, frame 80 and the pair, and its result
                            // iterator at 64 replaces the lookup iterator.
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 0u))));
                            ctx->SetU64(4,(ctx->GetU64(23) + ctx->GetU64(0)));
                            Ps2Memory.Write16(ctx,ram,(ctx->GetU32(29) + 100u),((ushort)(ctx->GetU32(0))));
                            ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 96u),(ctx->GetU32(3)));
                            ctx->SetS32(6,(ctx->GetS32(29) + 80));
                            ctx->SetU64(31,3307836);
                            ctx->SetS32(7,(ctx->GetS32(29) + 96));
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 64u))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 32u),(ctx->GetU32(2)));
                        }
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        ctx->SetU64(31,3307856);
                        ctx->SetS32(20,(ctx->GetS32(20) + 1));
                        // The element pointer comes from the iterator at frame 32, which now
                        // refers either to the found key or to the inserted one.
                        sub_00256158(ctx, ram);
                        Ps2Memory.Write16(ctx,ram,(ctx->GetU32(2) + 4u),((ushort)(ctx->GetU32(0))));
                        // The loop stops when the incremented key reaches 18, so 17 is the last
                        // key written.
                        ctx->SetU64(2,((ctx->GetS64(20) < 18L) ? 1 : 0));
                        t = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        if (!t) break;
                    }
                    while (true);
                    // The second fill loop does keys 32 to 35 and stops at 36. It uses the same
                    // find-or-insert steps with the iterator at 16, end at 32, key cell at 120,
                    // pair at 80 and result at 64.
                    ctx->SetS32(18,32);
                    ctx->SetS32(20,(ctx->GetS32(29) + 48));
                    ctx->SetS32(4,(ctx->GetS32(29) + 16));
                    while(true)
                    {
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 120u),(ctx->GetU32(18)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3307904);
                        ctx->SetU64(6,(ctx->GetU64(22) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        ctx->SetU64(31,3307920);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        if ((ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(16,1);
                        }
                        else
                        {
                            ctx->SetU64(31,3307944);
                            ctx->SetS32(4,(ctx->GetS32(29) + 16));
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 120u))));
                            ctx->SetU64(2,((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                            {
                                ctx->SetS32(16,1);
                            }
                        }
                        var u = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(4,(ctx->GetS32(29) + 64));
                        if (!u)
                        {
                            ctx->SetU64(31,3307980);
                            ctx->SetS32(5,(ctx->GetS32(29) + 16));
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(22) + 0u))));
                            ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
                            Ps2Memory.Write16(ctx,ram,(ctx->GetU32(29) + 84u),((ushort)(ctx->GetU32(0))));
                            ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 80u),(ctx->GetU32(3)));
                            ctx->SetS32(6,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308012);
                            ctx->SetS32(7,(ctx->GetS32(29) + 80));
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 48u))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 16u),(ctx->GetU32(2)));
                        }
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        ctx->SetU64(31,3308032);
                        ctx->SetS32(18,(ctx->GetS32(18) + 1));
                        sub_00256158(ctx, ram);
                        // The 16-bit field at offset 4 of the element for this key is set to 0.
                        Ps2Memory.Write16(ctx,ram,(ctx->GetU32(2) + 4u),((ushort)(ctx->GetU32(0))));
                        ctx->SetU64(2,((ctx->GetS64(18) < 36L) ? 1 : 0));
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                    }
                    ctx->SetU64(31,3308056);
                    ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                    // sub_002509F8 on the slot returns a block whose word at 816 points to a
                    // method table. Entry 264/268, called on that block plus the adjustment,
                    // returns a pointer to a selector byte.
                    sub_002509F8(ctx, ram);
                    ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 816u))));
                    ctx->SetS32(4,(int)(((short)(Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3) + 264u))))));
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3) + 268u))));
                    var v = (ctx->GetU32(5));
                    ctx->SetU64(31,3308076);
                    ctx->SetS32(4,(ctx->GetS32(2) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(v, ctx, ram);
                    // The selector is read as an unsigned byte, so negative values cannot occur.
                    ctx->SetZ32(3,((uint)(Ps2Memory.Read8(ctx,ram,(ctx->GetU32(2) + 0u)))));
                    // Selectors 0–6 index a 7-word address table at 5111808 − 27056 + selector ×
                    // 4; for example, selector 2 reads the word 8 bytes past the table start. A
                    // selector of 7 or more skips all keyed writes and goes to L12.
                    ctx->SetU64(2,((ctx->GetU64(3) < 7ul) ? 1 : 0));
                    var w = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2,5111808);
                    if (!w)
                    {
                        ctx->SetS32(3,((int)(ctx->GetU32(3)) << 2));
                        ctx->SetS32(2,(ctx->GetS32(2) + -27056));
                        ctx->SetS32(3,(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3) + 0u))));
                        var b = (ctx->GetU32(4));
                        // Table words equal to a known local address jump to the matching block.
                        // Any other address is handed to the dispatcher, and the function returns
                        // from there.
                        switch (b)
                        {
                            case 3308116u:
                                goto L1;
                            case 3308196u:
                                goto L2;
                            case 3308276u:
                                goto L3;
                            case 3308356u:
                                goto L4;
                            case 3308436u:
                                goto L5;
                            case 3308516u:
                                goto L6;
                            case 3308684u:
                                goto L10;
                        }
                        RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                        return;
                        // Each selector block does one find-or-insert for a single key, here 16
                        // with key cell 124. It writes register 20 = 300 into the element's field
                        // instead of 0. The always-taken jumps to L7 make sure only one block runs
                        // per selector.
                        L1: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 124));
                        ctx->SetS32(2,16);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 124u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308144);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308160);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var x = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (x) goto L8;
                        ctx->SetU64(31,3308184);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        var y = (int)(1);
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 124u))));
                        if (y != 0) goto L7;
                        // The same step for key 17 with value 300, key cell at frame 128.
                        L2: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 128));
                        ctx->SetS32(2,17);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 128u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308224);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308240);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var z = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (z) goto L8;
                        ctx->SetU64(31,3308264);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        var aa = (int)(1);
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 128u))));
                        if (aa != 0) goto L7;
                        // The same step for key 11 with value 300, key cell at frame 132.
                        L3: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 132));
                        ctx->SetS32(2,11);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 132u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308304);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308320);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var ab = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ab) goto L8;
                        ctx->SetU64(31,3308344);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        var ac = (int)(1);
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 132u))));
                        if (ac != 0) goto L7;
                        // The same step for key 10 with value 300, key cell at frame 136.
                        L4: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 136));
                        ctx->SetS32(2,10);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 136u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308384);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308400);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var ad = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ad) goto L8;
                        ctx->SetU64(31,3308424);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        var ae = (int)(1);
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 136u))));
                        if (ae != 0) goto L7;
                        // The same step for key 9 with value 300, key cell at frame 140.
                        L5: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 140));
                        ctx->SetS32(2,9);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 140u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308464);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308480);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var af = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (af) goto L8;
                        ctx->SetU64(31,3308504);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        var ag = (int)(1);
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 140u))));
                        if (ag != 0) goto L7;
                        // The same step for key 14 with value 300, key cell at frame 144. It
                        // reaches L7 by falling through.
                        L6: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 144));
                        ctx->SetS32(2,14);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 144u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308544);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,300);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308560);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var ah = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ah) goto L8;
                        ctx->SetU64(31,3308584);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 144u))));
                        // Shared tail: the key is absent when the wanted key in register 2 is
                        // below the found key in register 3 (signed), or when the lookup reached
                        // the end (L8).
                        L7: ;
                        ctx->SetU64(2,((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) goto L9;
                        L8: ;
                        ctx->SetS32(16,1);
                        L9: ;
                        var ai = (ctx->GetU64(16) == ctx->GetU64(0));
                        // Register 16 becomes the address of frame 48, which receives the insert
                        // result before it replaces the iterator at frame 16.
                        ctx->SetS32(16,(ctx->GetS32(29) + 48));
                        if (!ai)
                        {
                            // Insert with scratch at 64 (iterator from 16), pair at 80 (key,
                            // 16-bit zero at 84), result at 48. The key comes from the cell
                            // register 18 points to.
                            ctx->SetS32(4,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308628);
                            ctx->SetS32(5,(ctx->GetS32(29) + 16));
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 0u))));
                            ctx->SetU64(4,(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                            Ps2Memory.Write16(ctx,ram,(ctx->GetU32(29) + 84u),((ushort)(ctx->GetU32(0))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 80u),(ctx->GetU32(3)));
                            ctx->SetS32(6,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308660);
                            ctx->SetS32(7,(ctx->GetS32(29) + 80));
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 48u))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 16u),(ctx->GetU32(2)));
                        }
                        ctx->SetU64(31,3308676);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        var aj = (int)(1);
                        // The chosen key's field at offset 4 gets 300, then control goes to the
                        // handle rebuild at L12.
                        Ps2Memory.Write16(ctx,ram,(ctx->GetU32(2) + 4u),((ushort)(ctx->GetU32(20))));
                        if (aj != 0) goto L12;
                        // This selector sets two keys to 200: key 11 through cell 148, then key 17
                        // through cell 152. Each uses the same find-or-insert steps, and it
                        // reaches L12 by falling through.
                        L10: ;
                        ctx->SetS32(18,(ctx->GetS32(29) + 148));
                        ctx->SetS32(2,11);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 148u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308712);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(20,200);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        ctx->SetU64(31,3308728);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        var ak = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!ak)
                        {
                            ctx->SetU64(31,3308752);
                            ctx->SetS32(4,(ctx->GetS32(29) + 16));
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 148u))));
                            ctx->SetU64(2,((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if ((ctx->GetU64(2) == ctx->GetU64(0))) goto L11;
                        }
                        ctx->SetS32(16,1);
                        L11: ;
                        var al = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(16,(ctx->GetS32(29) + 48));
                        if (!al)
                        {
                            ctx->SetS32(4,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308796);
                            ctx->SetS32(5,(ctx->GetS32(29) + 16));
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 0u))));
                            ctx->SetU64(4,(ctx->GetU64(16) + ctx->GetU64(0)));
                            Ps2Memory.Write16(ctx,ram,(ctx->GetU32(29) + 84u),((ushort)(ctx->GetU32(0))));
                            ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 80u),(ctx->GetU32(3)));
                            ctx->SetS32(6,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308828);
                            ctx->SetS32(7,(ctx->GetS32(29) + 80));
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 48u))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 16u),(ctx->GetU32(2)));
                        }
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        ctx->SetU64(31,3308848);
                        // Register 22 holds the 200 written for key 17; register 20 holds the same
                        // value for key 11.
                        ctx->SetS32(22,200);
                        sub_00256158(ctx, ram);
                        ctx->SetU64(16,(ctx->GetU64(0) + ctx->GetU64(0)));
                        Ps2Memory.Write16(ctx,ram,(ctx->GetU32(2) + 4u),((ushort)(ctx->GetU32(20))));
                        ctx->SetS32(18,(ctx->GetS32(29) + 152));
                        ctx->SetS32(2,17);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 152u),(ctx->GetU32(2)));
                        ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308884);
                        ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,3308896);
                        ctx->SetS32(4,(ctx->GetS32(29) + 32));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 16u))));
                        ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 32u))));
                        if ((ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(16,1);
                        }
                        else
                        {
                            ctx->SetU64(31,3308920);
                            ctx->SetS32(4,(ctx->GetS32(29) + 16));
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 0u))));
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 152u))));
                            ctx->SetU64(2,((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                            {
                                ctx->SetS32(16,1);
                            }
                        }
                        var am = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(16,(ctx->GetS32(29) + 48));
                        if (!am)
                        {
                            ctx->SetS32(4,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308960);
                            ctx->SetS32(5,(ctx->GetS32(29) + 16));
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(18) + 0u))));
                            ctx->SetU64(4,(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                            Ps2Memory.Write16(ctx,ram,(ctx->GetU32(29) + 84u),((ushort)(ctx->GetU32(0))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 80u),(ctx->GetU32(3)));
                            ctx->SetS32(6,(ctx->GetS32(29) + 64));
                            ctx->SetU64(31,3308992);
                            ctx->SetS32(7,(ctx->GetS32(29) + 80));
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 48u))));
                            Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 16u),(ctx->GetU32(2)));
                        }
                        ctx->SetU64(31,3309008);
                        ctx->SetS32(4,(ctx->GetS32(29) + 16));
                        sub_00256158(ctx, ram);
                        Ps2Memory.Write16(ctx,ram,(ctx->GetU32(2) + 4u),((ushort)(ctx->GetU32(22))));
                    }
                    // Builds a new handle. The word at 156 is zeroed, and its address is passed as
                    // second argument to sub_00251980 with the global word and 0. The value left
                    // there goes to sub_002055D8 with the slot's word at 44, then to sub_00251430
                    // with 37 and 27, then to sub_00250DE0.
                    L12: ;
                    ctx->SetS32(2,5308416);
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 160u))));
                    ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 44u))));
                    ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                    ctx->SetU64(31,3309040);
                    Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29) + 156u),(ctx->GetU32(0)));
                    sub_00251980(ctx, ram);
                    ctx->SetS32(2,5308416);
                    ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 156u))));
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                    ctx->SetU64(31,3309060);
                    ctx->SetU64(6,(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_002055D8(ctx, ram);
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 156u))));
                    ctx->SetS32(5,37);
                    ctx->SetU64(31,3309076);
                    ctx->SetS32(6,27);
                    sub_00251430(ctx, ram);
                    ctx->SetU64(31,3309084);
                    ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 156u))));
                    sub_00250DE0(ctx, ram);
                    // The result of sub_00250DE0 becomes the slot's handle at offset 36, which the
                    // configuration block reads at once.
                    Ps2Memory.Write32(ctx,ram,(ctx->GetU32(21) + 36u),(ctx->GetU32(2)));
                    ctx->SetS32(2,5308416);
                }
                // Configuration for every slot that is in use and reaches here. The handle at 36
                // goes through sub_002515B8. A zero result skips to L14 with the next index read
                // back from frame 164.
                ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 36u))));
                ctx->SetU64(31,3309104);
                ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(2) + 4294944428))));
                sub_002515B8(ctx, ram);
                ctx->SetU64(19,(ctx->GetU64(2) + ctx->GetU64(0)));
                var an = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 164u))));
                if (an) goto L14;
                // The record's signed 16-bit value at offset 4 is sign-extended and stored in the
                // slot at 40.
                ctx->SetS32(2,(int)(((short)(Ps2Memory.Read16(ctx,ram,(ctx->GetU32(19) + 4u))))));
                Ps2Memory.Write32(ctx,ram,(ctx->GetU32(21) + 40u),(ctx->GetU32(2)));
                // Register 20 keeps the record's word at 12. If it is zero, the rest is skipped,
                // because every later call on it needs a nonzero value.
                ctx->SetS32(20,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19) + 12u))));
                var ao = (ctx->GetU64(20) == ctx->GetU64(0));
                ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 164u))));
                if (ao) goto L14;
                ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(21) + 32u))));
                ctx->SetU64(31,3309148);
                ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
                // sub_0019E910 gets the record's word at 12 and the slot's word at 32.
                sub_0019E910(ctx, ram);
                ctx->SetU64(31,3309156);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                sub_002509F8(ctx, ram);
                ctx->SetU64(18,(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4,(ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(6,(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31,3309176);
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                // sub_00349850 gets the object, the resolved record and that block.
                sub_00349850(ctx, ram);
                ctx->SetS32(4,(ctx->GetS32(18) + 136));
                ctx->SetU64(31,3309188);
                ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001249A0(ctx, ram);
                // Flag = 1 when sub_001249A0 returned 0 (unsigned less than 1), otherwise 0. It is
                // passed as third argument together with 39.
                ctx->SetU64(6,((ctx->GetU64(2) < 1ul) ? 1 : 0));
                ctx->SetU64(4,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31,3309204);
                ctx->SetS32(5,39);
                sub_00251430(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31,3309224);
                ctx->SetS32(7,2);
                // Five sub_00250B40 calls with the slot, the record and the value pairs (0,2),
                // (4,6), (8,17), (32,35), (48,48). The third and fourth pairs are the same as the
                // key ranges filled into the slot's container above.
                sub_00250B40(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(6,4);
                ctx->SetU64(31,3309244);
                ctx->SetS32(7,6);
                sub_00250B40(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(6,8);
                ctx->SetU64(31,3309264);
                ctx->SetS32(7,17);
                sub_00250B40(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(6,32);
                ctx->SetU64(31,3309284);
                ctx->SetS32(7,35);
                sub_00250B40(ctx, ram);
                ctx->SetS32(7,48);
                ctx->SetU64(5,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(6,48);
                ctx->SetU64(31,3309304);
                ctx->SetU64(4,(ctx->GetU64(21) + ctx->GetU64(0)));
                sub_00250B40(ctx, ram);
                ctx->SetU64(31,3309312);
                ctx->SetS32(4,(ctx->GetS32(19) + 108));
                // sub_001319A8 on record + 108 gives the third argument for sub_00251430 with 7.
                sub_001319A8(ctx, ram);
                ctx->SetU64(6,(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4,(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31,3309328);
                ctx->SetS32(5,7);
                sub_00251430(ctx, ram);
                // Frames 16 and 32 are reused here as buffers. sub_0025EA20 is called with each of
                // them and the slot's block (at its start and at +64). sub_001D9FD8 and
                // sub_001DA0C8 pass them to the record's word at 12.
                ctx->SetS32(17,(ctx->GetS32(29) + 16));
                ctx->SetU64(5,(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31,3309344);
                ctx->SetU64(4,(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0025EA20(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31,3309356);
                ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_001D9FD8(ctx, ram);
                ctx->SetS32(16,(ctx->GetS32(29) + 32));
                ctx->SetS32(5,(ctx->GetS32(18) + 64));
                ctx->SetU64(31,3309372);
                ctx->SetU64(4,(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0025EA20(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31,3309384);
                ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001DA0C8(ctx, ram);
                ctx->SetU64(31,3309392);
                // The result of sub_00250DD8 replaces the resolved record's first word.
                sub_00250DD8(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(5,2);
                ctx->SetU64(31,3309408);
                Ps2Memory.Write32(ctx,ram,(ctx->GetU32(19) + 0u),(ctx->GetU32(2)));
                // Each of the two buffers is handed to sub_00261698 with 2, frame 32 first and
                // then frame 16.
                sub_00261698(ctx, ram);
                ctx->SetU64(4,(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31,3309420);
                ctx->SetS32(5,2);
                sub_00261698(ctx, ram);
                // All paths that finish a slot reload register 16 with index + 1 from frame 164.
                L13: ;
                ctx->SetS32(16,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 164u))));
            }
            L14: ;
            // The slot loop ends after index 5 (signed compare of the next index against 6).
            ctx->SetU64(2,((ctx->GetS64(16) < 6L) ? 1 : 0));
            if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(30) + 108u))));
        }
        ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 0u))));
        ctx->SetS32(5,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29) + 4u))));
        ctx->SetU64(2,((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        var ap = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4,(ctx->GetU64(29) + ctx->GetU64(0)));
        if (!ap)
        {
            ctx->SetS32(3,(ctx->GetS32(3) + 4));
            while(true)
            {
                ctx->SetU64(2,((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(3,(ctx->GetS32(3) + 4));
            }
        }
        // A nonzero list start means a buffer was obtained while appending, and it is passed to
        // sub_003C0540. The function then returns 1.
        ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx,ram,(ctx->GetU32(4) + 0u))));
        var aq = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2,1);
        if (!aq)
        {
            ctx->SetU64(31,3309508);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2,1);
        }
        L15: ;
        // Restores the saved registers from the offsets written at the start, releases the
        // 336-byte frame, and returns through the dispatcher to the address in register 31.
        ctx->SetVec(16,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 320u))));
        ctx->SetVec(17,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 304u))));
        ctx->SetVec(18,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 288u))));
        ctx->SetVec(19,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 272u))));
        ctx->SetVec(20,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 256u))));
        ctx->SetVec(21,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 240u))));
        ctx->SetVec(22,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 224u))));
        ctx->SetVec(23,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 208u))));
        ctx->SetVec(30,(Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29) + 192u))));
        ctx->SetU64(31,(Ps2Memory.Read64(ctx,ram,(ctx->GetU32(29) + 176u))));
        ctx->SetS32(29,(ctx->GetS32(29) + 336));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
