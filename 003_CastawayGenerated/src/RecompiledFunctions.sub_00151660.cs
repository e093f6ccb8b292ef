/*
 * Looks up a 32-bit key (register 5) in an array of 8-byte key/value records whose begin and end
 * pointers are at offsets 20 and 24 of the object in register 4, and adds the key when it is
 * absent. Every search is a binary lower-bound search on each record's first word, compared
 * unsigned, which keeps the array sorted by key. For a missing key, sub_004128A0 is called with a
 * fixed address and the key; its result becomes the value, the key is appended to a 4-byte array
 * at offset 76, and a nonzero value is then inserted as a key/value record. Register 2 returns 0
 * if the key was already present or the value came back zero; otherwise it returns a flag: 1 after
 * a new record, 0 when an existing record's value was replaced. Registers 16 to 19 and the return
 * address are saved in the 144-byte frame for the whole call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00151660(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, return before the frame or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00151660, ctx, ram)) return;
        // Reserve a 144-byte frame: offsets 64 to 143 hold saved registers, 48 the key, 32 to 39
        // the new key/value pair, and 0 to 23 the result pair.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetS32(9, (ctx->GetS32(29) + 48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // Register 16 keeps the object pointer for the rest of the call, because register 4 is
        // reused as an argument and as a loop variable.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetS32(8, (ctx->GetS32(16) + 20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Register 19 holds the address of the key's stack slot (sp+48), later passed as a pointer
        // argument.
        ctx->SetU64(19, (ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Begin and end of the record array; count = (end - begin) >> 3 because each record is 8
        // bytes, so a 40-byte span gives 5 records.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(7)));
        ctx->SetS32(6, ctx->GetS32(2) >> 3);
        bool bnel_1 = ctx->GetS64(6) <= 0L;
        // The key is stored at sp+48 so it can be reloaded after register 5 is reused for other
        // arguments.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(5));
        if (!bnel_1)
        {
            // Lower-bound search: register 7 is the first candidate, register 6 the remaining
            // count and register 4 half of it. If the probed key is below the search key, begin
            // moves past the probe and count drops by half + 1; otherwise count becomes half.
            // Example: 5 records, key above the middle one: half 2, probe index 2, new begin index
            // 3, count 2.
            ctx->SetS32(4, ctx->GetS32(6) >> 1);
            bool bgtz_2;
            do
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(5) ? 1ul : 0ul));
                bool beq_3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(6) - ctx->GetS32(4)));
                if (!beq_3)
                {
                    ctx->SetS32(7, (ctx->GetS32(3) + 8));
                    ctx->SetS32(6, (ctx->GetS32(2) + -1));
                    goto L_0018A4C4;
                }
                ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            L_0018A4C4:
                bgtz_2 = ctx->GetS64(6) > 0L;
                ctx->SetS32(4, ctx->GetS32(6) >> 1);
            } while (bgtz_2);
        }
        // Turns the lower bound into an exact find: if it points at a record whose key is greater,
        // register 7 is set to end, so register 7 equals end exactly when the key is absent.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
        bool beq_4 = ctx->GetU64(7) == ctx->GetU64(4);
        ctx->SetS32(3, (ctx->GetS32(16) + 20));
        if (!beq_4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3) ? 1ul : 0ul));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(7, ctx->GetU64(4));
            }
            ctx->SetS32(3, (ctx->GetS32(16) + 20));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool bne_5 = !(ctx->GetU64(7) == ctx->GetU64(2));
        // Register 17 keeps the address of the record array header (object + 20) for all later
        // calls.
        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
        // Only an absent key enters here; a key already stored falls through to the zero return
        // below with nothing changed.
        if (!bne_5)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            // The address argument is built from two immediates and passed with the key to
            // sub_004128A0; its result is kept in register 18 as the value to store.
            ctx->SetS32(4, unchecked(5832704));
            ctx->SetU64(31, 0x00151714);
            ctx->SetS32(4, (ctx->GetS32(4) + -6384));
            sub_004128A0(ctx, ram);
            // Second array of 4-byte words: begin at +76, end at +80, limit at +84. If end is
            // below the limit, the key is written at end and end advances by 4. Otherwise
            // sub_00172628 gets the array, its end and a pointer to the key slot.
            ctx->SetS32(4, (ctx->GetS32(16) + 76));
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetU64(2, ((ulong)ctx->GetU64(5) < (ulong)ctx->GetU64(2) ? 1ul : 0ul));
            bool beq_6 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!beq_6)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(2));
                bool b_7 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                if (b_7) goto L_00151900;
            }
            ctx->SetU64(31, 0x00151754);
            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00172628(ctx, ram);
        // A zero value from sub_004128A0 ends the call with register 2 = 0, even though the key is
        // already in the second array; a nonzero value continues to the insertion.
        L_00151900:
            bool bne_8 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            if (bne_8) goto L_00151A48;
        }
        // Reached when the key was present at entry or the value was zero: return 0.
        bool b_9 = true;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (b_9) goto L_00151A50;
    L_00151A48:
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(31, 0x0015177C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        sub_0017BF18(ctx, ram);
        // A nonzero result from sub_0017BF18 selects insertion at index 0 without another search.
        bool beq_10 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!beq_10)
        {
            // sub_00172AB8 receives the record count plus one (3 records give 4); begin, end and
            // the limit at +8 are read again afterwards rather than reused.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(5, (ctx->GetS32(5) - ctx->GetS32(2)));
            ctx->SetS32(5, ctx->GetS32(5) >> 3);
            ctx->SetU64(31, 0x0015179C);
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            sub_00172AB8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            bool beq_11 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            // Direct path only when there is room (end below the limit) and begin equals end: the
            // pair is copied to the slot at end and end grows by 8. Any other case calls
            // sub_00172BE8 with the array, begin as the position and a pointer to the pair.
            if (!beq_11 && ctx->GetU64(5) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001517C0);
                ctx->SetS32(6, (ctx->GetS32(29) + 32));
                sub_00172BE8(ctx, ram);
                bool b_12 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                if (b_12) goto L_00151B30;
            }
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
            // The left/right load and store pairs copy the 8 bytes at sp+32 to the target address
            // whatever its alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        L_00151B30:
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool b_13 = true;
            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
            if (b_13) goto L_00151B94;
        }
        // Otherwise search again, this time for the key held in the pair at sp+32, over the
        // current begin and end; the loop works like the earlier one.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(7)));
        ctx->SetS32(6, ctx->GetS32(2) >> 3);
        bool bnel_14 = ctx->GetS64(6) <= 0L;
        ctx->SetS32(4, ctx->GetS32(6) >> 1);
        if (!bnel_14)
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            bool bgtz_15;
            do
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(8) ? 1ul : 0ul));
                bool beq_16 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(6) - ctx->GetS32(4)));
                if (!beq_16)
                {
                    ctx->SetS32(7, (ctx->GetS32(3) + 8));
                    bool b_17 = true;
                    ctx->SetS32(6, (ctx->GetS32(2) + -1));
                    if (b_17) goto L_00151C5C;
                }
                ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            L_00151C5C:
                bgtz_15 = ctx->GetS64(6) > 0L;
                ctx->SetS32(4, ctx->GetS32(6) >> 1);
            } while (bgtz_15);
        }
        // Three outcomes: a record with the same key gets its value overwritten; a record with a
        // greater key, or end, becomes the insertion point.
        bool beq_18 = ctx->GetU64(7) == ctx->GetU64(5);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        if (!beq_18)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            bool beq_19 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!beq_19)
            {
                // Insertion before a greater key: its index is (position - begin) >> 3, computed
                // before sub_00172AB8 so the position can be rebuilt afterwards as the new begin +
                // index * 8.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (ctx->GetS32(5) - ctx->GetS32(16)));
                ctx->SetS32(16, (ctx->GetS32(7) - ctx->GetS32(16)));
                ctx->SetS32(5, ctx->GetS32(5) >> 3);
                ctx->SetS32(16, ctx->GetS32(16) >> 3);
                ctx->SetU64(31, 0x00151878);
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                sub_00172AB8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetS32(18, ctx->GetS32(16) >> 3);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                // With end at the limit, or the position not at end, sub_00172BE8 inserts at the
                // position. Only a position equal to end with room left takes the direct copy with
                // end += 8.
                bool beq_20 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(16)));
                if (beq_20)
                {
                    goto L_00151D84;
                }
                bool beql_21 = !(ctx->GetU64(5) == ctx->GetU64(4));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (beql_21)
                {
                    goto L_00151DD4;
                }
                bool b_22 = true;
                ctx->SetS32(2, (ctx->GetS32(5) + 8));
                if (b_22) goto L_00151DE0;
            }
            // Same key found: the record's value word (+4) is replaced and the result pair becomes
            // {record address, 0}, so register 2 returns 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(7));
            bool b_23 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            if (b_23) goto L_00151E48;
        }
        // Key greater than every record: the index equals the current count, and the record is
        // appended through the same direct-copy or sub_00172BE8 choice.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(16, (ctx->GetS32(7) - ctx->GetS32(16)));
        ctx->SetS32(16, ctx->GetS32(16) >> 3);
        ctx->SetU64(31, 0x001518D0);
        ctx->SetS32(5, (ctx->GetS32(16) + 1));
        sub_00172AB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(16, (int)ctx->GetU32(16) << 3);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(18, ctx->GetS32(16) >> 3);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool beq_24 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(16)));
        if (!beq_24)
        {
            bool beq_25 = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetS32(2, (ctx->GetS32(5) + 8));
            if (beq_25) goto L_00151DE0;
        }
    L_00151D84:
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
    L_00151DD4:
        ctx->SetU64(31, 0x00151900);
        ctx->SetS32(6, (ctx->GetS32(29) + 32));
        sub_00172BE8(ctx, ram);
        bool b_26 = true;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        if (b_26) goto L_00151E28;
    L_00151DE0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    L_00151E28:
        ctx->SetS32(3, (int)ctx->GetU32(18) << 3);
    L_00151B94:
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
    L_00151E48:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    L_00151A50:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
