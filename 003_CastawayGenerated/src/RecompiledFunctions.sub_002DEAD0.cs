/*
 * Fills a table of 28-byte records in emulated memory, but only when the arguments in registers 4
 * and 5 pass a check; it works through the register file in ctx and the RAM image in ram. It first
 * opens a 144-byte frame below register 29 and saves registers 16, 17 and 31 and FPU registers 20
 * to 31 there. When register 5 is exactly 65535 and register 4 is nonzero, register 16 steps
 * through 26 records starting at address 5313992. Before each record is written, sub_0047C480 is
 * called with the record address in register 4, zero in register 5 and 28 in register 6. The
 * record then gets an integer index word and six float bit patterns, some of them carried over
 * from earlier records in FPU registers 20 to 31. Every path then reloads the saved registers,
 * releases the frame and passes register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs go through ctx and ram: arguments arrive in registers 4 and 5, and
    /// results are the memory writes plus whatever is left in registers at return. Register 2 ends
    /// as 65535 when the table is skipped. When the table is filled, register 2 ends as 5314696,
    /// which is offset 4 of the last record, because nothing after that record's setup writes
    /// register 2 again.
    /// </summary>
    public static unsafe void sub_002DEAD0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the method
        // returns before it touches register 29 or memory. Neither the frame setup nor the
        // OnReturn call at the end runs on that path.
        if (RuntimeDispatcher.CheckEntry(0x002DEAD0, ctx, ram)) return;
        // Lowers register 29 by 144 to make the frame; every save slot below is addressed from
        // this lowered value. The same 144 is added back just before OnReturn, and the two amounts
        // must match or the caller gets a shifted register 29.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 0 always reads as zero, so the OR leaves exactly 65535 in register 2. That
        // value is used only in the register 5 comparison below; after that, register 2 is free
        // for reuse as an index holder and pointer.
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) | 65535UL)));
        // Saves all 128 bits of registers 16 and 17 at offsets 32 and 16. The fill path overwrites
        // both: register 17 with the base 5308416 and register 16 as the record cursor. They are
        // reloaded from these same slots at the end.
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17));
        // Register 31 must be kept because every call below loads it with a new link value. The 64
        // bits stored at offset 0 are what OnReturn finally receives.
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // FPU registers 31 down to 20 go into 8-byte slots from offset 136 down to 48, 4 bytes
        // each, so the highest slot ends at 140, inside the 144-byte frame. They are saved because
        // the fill path keeps float patterns in them across the calls and reuses those patterns in
        // later records.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 136)), ctx->GetFpuBits(31));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetFpuBits(30));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 120)), ctx->GetFpuBits(29));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 104)), ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 88)), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 56)), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetFpuBits(20));
        // The comparison uses all 64 bits, so the fill path needs register 5 to be exactly 65535.
        // Any other value, including 65535 with higher bits set, goes straight to the restore
        // sequence.
        if(ctx->GetU64(5)==ctx->GetU64(2))
        {
            // Loads the base 5308416 into register 17. Adding the offset 5576 gives the first
            // record at 5313992; the last of the 26 records starts at 5314692, and the table ends
            // before 5314720.
            ctx->SetS32(17, 5308416);
            // A zero register 4 also skips the fill. Register 4 matters here only as a flag, since
            // it is overwritten with a record address before the first call.
            if(ctx->GetU64(4)!=ctx->GetU64(0))
            {
                // Register 5 becomes zero (zero plus zero), and register 6 becomes 28 two steps
                // later. 28 is both the size of one record and the amount register 16 moves
                // forward between records.
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                // Register 16 is the record cursor and starts at 5313992. Both 16 and 17 are read
                // again after sub_0047C480 returns, so the code relies on that call leaving them
                // unchanged.
                ctx->SetS32(16, ctx->GetS32(17) + 5576);
                ctx->SetS32(6, 28);
                // Register 1 is the scratch register for building 32-bit float bit patterns. This
                // value needs only one load because its low 16 bits are zero; most others load the
                // upper part and then OR in the low 16 bits. SetFpuBits copies the low 32 bits
                // into an FPU register as raw bits, with no numeric conversion.
                ctx->SetS32(1, 1093664768);
                // f31 keeps this pattern for the whole fill path. It is stored at offset 4 of the
                // first record and again at offset 20 of the record with index 13.
                ctx->SetFpuBits(31, ctx->GetU32(1));
                // Register 31 is loaded just before each direct call so that it holds a link value
                // on entry to the callee. Each call site uses its own value; the caller's link
                // survives only in the stack slot at offset 0.
                ctx->SetU64(31, 0x002DEB3CUL);
                // The first argument, register 4, is the cursor plus zero, which is the address of
                // the record about to be written.
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                // The first call covers the record at 5313992, and every field of that record is
                // stored after the call returns. If the call writes into those 28 bytes, all seven
                // words are overwritten by the stores below.
                sub_0047C480(ctx, ram);
                // First record fields: index 1 at offset 0, f31 at 4, f22 at 8, f1 at 12, f0 at
                // 16, f29 at 20 and f2 at 24. f22 and f29 are saved registers. f22 appears again
                // in the records with indexes 6 and 13, and f29 in the record with index 11.
                ctx->SetS32(1, 1091567616);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                ctx->SetS32(2, 1);
                ctx->SetS32(1, 1067450368);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // The index word is stored through register 17 plus 5576, not register 16. Both
                // give 5313992 here, so the word lands at offset 0 of the first record.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 5576)), ctx->GetU32(2));
                // Register 3 points at offset 4 of the current record, so its +4 and +8 stores
                // land at offsets 8 and 12. Register 2 is set the same way to offset 16 for the
                // stores at offsets 20 and 24.
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(31));
                ctx->SetS32(2, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1097859072);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Registers 5 and 6 are set back to 0 and 28 before every call, mixed in with the
                // field stores. The code never relies on them surviving the previous call, and
                // these settings do not affect the stores.
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1069547520);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // The cursor moves on by 28 before the last two stores of the record. Those two
                // stores therefore go through register 2, which was computed from the old cursor;
                // sending them through register 16 at this point would write into the next record.
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1094713344);
                ctx->SetFpuBits(29, ctx->GetU32(1));
                // The second call covers the record at 5314020 (5313992 + 28).
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(2));
                ctx->SetU64(31, 0x002DEBA0UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(29));
                sub_0047C480(ctx, ram);
                // Second record, at 5314020. Its index word is 3, and the records after it take 4
                // to 27, so the 26 records carry index 1 and then 3 through 27. f24 and f26 are
                // built here in saved registers: f24 goes to offset 4 and f26 to offset 8, and
                // both values are used again in later records.
                ctx->SetS32(1, 1103298560);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 7864UL)));
                ctx->SetFpuBits(24, ctx->GetU32(1));
                ctx->SetS32(1, 1092354048);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(26, ctx->GetU32(1));
                ctx->SetS32(2, 3);
                ctx->SetS32(1, 1075576832);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(24));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                // Offset 0 always receives a plain integer from a general register, here 3, never
                // a float pattern. The same register is then reused as a pointer or scratch within
                // the block.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1108148224);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 31457UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(26));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1108803584);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                // This upper half is negative, so bit 31 of the finished pattern is set. In an
                // IEEE-754 single that is the sign bit, so offset 24 of this record holds a
                // negative value.
                ctx->SetS32(1, -1080295424);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The call that follows covers the record at 5314048 (base + 56).
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(2));
                ctx->SetU64(31, 0x002DEC24UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 4, at 5314048. f23 (offset 8) and f25 (offset 12) are built in
                // saved registers. f23 is stored again in the records with indexes 13, 18 and 23.
                // This f25 value appears once more, at offset 24 of the record with index 10,
                // before f25 is rebuilt.
                ctx->SetS32(1, 1083179008);
                ctx->SetFpuBits(23, ctx->GetU32(1));
                ctx->SetS32(1, 1096286208);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 4);
                ctx->SetS32(1, 1070792704);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(25, ctx->GetU32(1));
                // Same layout as before: register 3 points at offset 4 and register 7 at offset
                // 16. Both are taken before the cursor moves on, so they still address this
                // record.
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1097334784);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(25));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(23));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1092091904);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1070333952);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DEC98UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 5, at 5314076. f20 is built here and becomes the most reused
                // value. It fills offsets 12 and 24 of this record, offset 8 of the record with
                // index 12, offsets 12 and 24 of index 13, and offset 24 of the records with
                // indexes 19 and 26.
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(1, 1109000192);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 5);
                ctx->SetS32(1, 1084817408);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1108475904);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                // Offset 20 gets a pattern built from only an upper part. Offset 16 reuses f0 too,
                // so the stores must finish before f0 is reloaded.
                ctx->SetS32(1, 1092354048);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x002DED04UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 6, at 5314104. f30 is built here but not stored in this
                // record: it goes to offset 4 of the index-7 record and offset 16 of the index-16
                // record. In this record, f1 fills both offset 8 and offset 16, and offset 20 gets
                // f22 from the first record.
                ctx->SetS32(1, 1100087296);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 20972UL)));
                ctx->SetFpuBits(30, ctx->GetU32(1));
                ctx->SetS32(1, 1077084160);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(2, 6);
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                // f0 is built twice in this block. The first value goes to offset 12 and the
                // second to offset 24, so the offset-12 store must stay ahead of the rebuild.
                ctx->SetS32(1, 1081278464);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(1));
                ctx->SetS32(1, 1079574528);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(22));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DED78UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 7, at 5314132. Offset 4 takes f30 from the previous block. f27
                // is built for offset 12 and used again at offset 8 of the record with index 19.
                ctx->SetS32(1, 1080688640);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 15729UL)));
                ctx->SetFpuBits(27, ctx->GetU32(1));
                ctx->SetS32(2, 7);
                ctx->SetS32(1, 1116078080);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 9175UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(30));
                // Register 2 is used here as the offset-16 pointer, after it has already supplied
                // the index 7; the index is stored before the pointer overwrites it.
                ctx->SetS32(2, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1106247680);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(27));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1112014848);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1076625408);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DEDE8UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 8, at 5314160. f21 is built for offset 4 and used again at
                // offsets 12 and 24 of the record with index 17.
                ctx->SetS32(1, 1067188224);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(1, 1108803584);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(2, 8);
                ctx->SetS32(1, 1089077248);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 15729UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(21));
                ctx->SetS32(2, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1094582272);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 5243UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1107886080);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 18350UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1063649280);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 26214UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DEE6CUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 9, at 5314188. f28 is built here for later records: offset 12
                // of index 11 and offset 4 of index 18. This record's offset 8 reuses f24 from the
                // index-3 record, and one f2 pattern fills both offset 12 and offset 24.
                ctx->SetS32(1, 1095106560);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 26214UL)));
                ctx->SetFpuBits(28, ctx->GetU32(1));
                ctx->SetS32(1, 1109131264);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 5243UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 9);
                ctx->SetS32(1, 1077477376);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1108213760);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 26214UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(24));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1103167488);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(2));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DEEE4UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 10, at 5314216. f24 is rebuilt, so from here on f24 holds the
                // new pattern; it goes to offset 4 of index 14 and offset 16 of index 21. This
                // record takes f26 from the index-3 record at offset 4 and f25 from the index-4
                // record at offset 24.
                ctx->SetS32(1, 1107820544);
                ctx->SetFpuBits(24, ctx->GetU32(1));
                ctx->SetS32(1, 1105199104);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 26214UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(2, 10);
                ctx->SetS32(1, 1071644672);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(26));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1096613888);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                // f1 is rebuilt for offset 20 after its first value has gone to offset 12. The
                // offset-24 store uses f25, which still holds the index-4 pattern at this point.
                ctx->SetS32(1, 1105723392);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(25));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DEF50UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 11, at 5314244. f25 is rebuilt for later use: offset 8 of
                // index 14 and offset 24 of index 23. This record takes f28 from index 9 at offset
                // 12 and f29 from the first record at offset 24.
                ctx->SetS32(1, 1082130432);
                ctx->SetFpuBits(25, ctx->GetU32(1));
                ctx->SetS32(1, 1112014848);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 11);
                ctx->SetS32(1, 1099956224);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1110441984);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(28));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1099300864);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(29));
                ctx->SetU64(31, 0x002DEFBCUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 12, at 5314272. f26 is rebuilt after its earlier value served
                // indexes 3 and 10; the new value goes to offset 20 of the index-17 and index-27
                // records. Here offset 8 takes f20, and one f2 pattern fills both offsets 12 and
                // 24.
                ctx->SetS32(1, 1096024064);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 62915UL)));
                ctx->SetFpuBits(26, ctx->GetU32(1));
                ctx->SetS32(1, 1104281600);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 12);
                ctx->SetS32(1, 1090715648);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1105788928);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 60293UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1086324736);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(2));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DF030UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 13, at 5314300. Register 3 holds the index and is then reused
                // as the offset-16 pointer, while register 2 points at offset 4. Only offset 16
                // gets a new pattern. The other fields come from saved registers: f23 at 4, f22 at
                // 8, f20 at 12 and 24, and f31 at 20.
                ctx->SetS32(3, 13);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(23));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                ctx->SetS32(1, 1091567616);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 41943UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(22));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(20));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(31));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DF078UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(20));
                sub_0047C480(ctx, ram);
                // Record with index 14, at 5314328. Register 3 again carries the index before it
                // becomes a pointer. Offset 4 gets f24 (the index-10 pattern) and offset 8 gets
                // f25 (the index-11 pattern); the remaining four fields are built here in f0 and
                // f1.
                ctx->SetS32(3, 14);
                ctx->SetS32(1, 1075838976);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(24));
                ctx->SetS32(3, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1106903040);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(25));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1095434240);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1074528256);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF0E0UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 15, at 5314356. All six fields come from new patterns in f0,
                // f1 and f2. Each register is stored before it is rebuilt: for example, the first
                // f0 reaches offset 4 before f0 is reloaded for offset 16.
                ctx->SetS32(1, 1113784320);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 15);
                ctx->SetS32(1, 1107755008);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 23593UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1084227584);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1112801280);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 18350UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1106444288);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 44564UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1083703296);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF158UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 16, at 5314384. Offset 16 takes f30 from the index-6 block;
                // the other five fields are built here.
                ctx->SetS32(1, 1096155136);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 36700UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, 16);
                ctx->SetS32(1, 1094909952);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                ctx->SetS32(1, 1080033280);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(30));
                ctx->SetS32(1, 1104543744);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 41943UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1075576832);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x002DF1CCUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 17, at 5314412. f21 from the index-8 block fills both offset
                // 12 and offset 24, and offset 20 gets the f26 pattern rebuilt in the index-12
                // block.
                ctx->SetS32(1, 1086521344);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 17);
                ctx->SetS32(1, 1093599232);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 44564UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1091043328);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 41943UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(21));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DF22CUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(26));
                sub_0047C480(ctx, ram);
                // Record with index 18, at 5314440. Register 3 carries the index. Offset 8 is
                // stored from register 0, which writes a zero word. Offsets 4 and 20 take f28 and
                // f23 from earlier blocks.
                ctx->SetS32(1, 1067450368);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, 18);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(28));
                ctx->SetS32(3, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1094975488);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(2));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(1));
                ctx->SetS32(1, 1068695552);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(23));
                ctx->SetU64(31, 0x002DF284UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 19, at 5314468. Offset 8 takes f27 from the index-7 block, and
                // offset 24 takes f20.
                ctx->SetS32(1, 1113915392);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 18350UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 19);
                ctx->SetS32(1, 1074790400);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1113194496);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(27));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1085276160);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x002DF2E4UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 20, at 5314496. All fields are built here. f0 and f1 are each
                // loaded twice, and the store order keeps every value in front of its rebuild.
                ctx->SetS32(1, 1116864512);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 34079UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 20);
                ctx->SetS32(1, 1090781184);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 41943UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1101398016);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 47186UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1114243072);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1094189056);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1095303168);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF360UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 21, at 5314524. Register 3 holds the index, register 2 points
                // at offset 4 and register 7 at offset 16. Offset 16 takes f24 as rebuilt in the
                // index-10 block.
                ctx->SetS32(1, 1108475904);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, 21);
                ctx->SetS32(1, 1113915392);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                ctx->SetS32(1, 1097072640);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(2));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(24));
                ctx->SetS32(1, 1110310912);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1090519040);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF3C8UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 22, at 5314552. The six fields come from new patterns in f0,
                // f1 and f2, each stored before it is reloaded.
                ctx->SetS32(1, 1097465856);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 5243UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 22);
                ctx->SetS32(1, 1114832896);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 60293UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1101332480);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 55050UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1108475904);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 23593UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1104084992);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 18350UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1098711040);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF44CUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 23, at 5314580. Offset 12 takes f23 from the index-4 block,
                // and offset 24 takes f25 as rebuilt in the index-11 block.
                ctx->SetS32(1, 1105264640);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 2621UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 23);
                ctx->SetS32(1, 1108475904);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(1, 1105985536);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 26214UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(23));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1101201408);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 2621UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(25));
                ctx->SetU64(31, 0x002DF4B8UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Record with index 24, at 5314608. All six fields are built in this block from
                // f0, f1 and f2.
                ctx->SetS32(1, 1102381056);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 2621UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 24);
                ctx->SetS32(1, 1108934656);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 2621UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1096351744);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1104740352);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 28836UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1108344832);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 47186UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1094320128);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 36700UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF53CUL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 25, at 5314636. All six fields are built here; register 7 is
                // taken before the cursor moves so the last two stores stay in this record.
                ctx->SetS32(1, 1114177536);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 7864UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 25);
                ctx->SetS32(1, 1104674816);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 47186UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1080098816);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 60293UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1109983232);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 49807UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1106903040);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 10486UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                ctx->SetS32(1, 1078788096);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 28836UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x002DF5C0UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(0));
                sub_0047C480(ctx, ram);
                // Record with index 26, at 5314664. Offset 24 takes f20; the other fields are new
                // patterns.
                ctx->SetS32(1, 1057751040);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 52429UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 26);
                ctx->SetS32(1, 1103757312);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 41943UL)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(16) + 16);
                ctx->SetS32(1, 1074397184);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 57672UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                ctx->SetS32(6, 28);
                ctx->SetS32(1, 1086652416);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 7864UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1103953920);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 28836UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)), ctx->GetFpuBits(20));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x002DF638UL);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)), ctx->GetFpuBits(1));
                sub_0047C480(ctx, ram);
                // Last record, index 27, at 5314692. The cursor does not advance and no call
                // follows, so register 16 still points here until the restore. Register 3 holds
                // the index and then becomes the offset-16 pointer. Offset 20 takes the f26
                // pattern from the index-12 block.
                ctx->SetS32(1, 1108803584);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 13107UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, 27);
                ctx->SetS32(1, 1099431936);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 36700UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetFpuBits(0));
                ctx->SetS32(3, ctx->GetS32(16) + 16);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetFpuBits(1));
                // f1 is rebuilt after its first value has gone to offset 12, and this second value
                // goes to offset 8.
                ctx->SetS32(1, 1089077248);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 15729UL)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, 1090650112);
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 47186UL)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetFpuBits(1));
                ctx->SetS32(1, 1069547520);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ctx->GetFpuBits(26));
            }
        }
        // Reloads the saved registers from the same offsets the prologue used. All three paths
        // meet here: register 5 mismatch, register 4 zero, and full fill. On the register-4-zero
        // path this also undoes the load of register 17.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        // Register 31 is reloaded from offset 0, replacing the last link value set for
        // sub_0047C480, so OnReturn receives the caller's value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetFpuBits(31, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 136))));
        ctx->SetFpuBits(30, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
        ctx->SetFpuBits(29, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 120))));
        ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 104))));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 88))));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 72))));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 56))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        // Releasing the frame has to come after all the reloads above, because they are addressed
        // from the lowered register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control passes to RuntimeDispatcher.OnReturn with the low 32 bits of the restored
        // register 31. The method itself returns nothing; results exist only in ctx and ram.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
