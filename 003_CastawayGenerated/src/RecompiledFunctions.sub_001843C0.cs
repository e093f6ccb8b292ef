/*
 * Fills a large structure addressed from register 19 with values read through methods reached from
 * the object in register 18, working on a register file (ctx) and memory (ram). sub_001843C0 saves
 * registers 16 to 21 and 31 in a 304-byte stack frame and reads four words into the frame. It then
 * reads a halfword selector; a value from 0 to 7 picks a target word from a table, and the
 * matching block runs, or RuntimeDispatcher.JumpIndirect takes any other target. The helpers pass
 * data in registers rather than parameters. Register 16 is a loop counter, and registers 2 and 3
 * carry preloaded values from one helper to the next, so the order of calls matters. Most blocks
 * read a count into a field and then fill the word array that follows it. One shared array sits at
 * base + 177788, with its count at base + 185980 and a running maximum at base + 185996;
 * AppendListEntries also writes to that array.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold the structure base and register 5 the object to read from.
        /// They are copied into registers 19 and 18, and the rest of the method and its helpers use
        /// those instead of 4 and 5.
        /// </summary>
        public static void sub_001843C0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, nothing below runs: no frame is
            // allocated and no register is touched.
            if (RuntimeDispatcher.CheckEntry(0x001843C0, ctx, ram)) return;
            // Register 29 is the stack pointer. The 304-byte frame holds locals at offsets 0 to
            // 180, the saved return address at 192, and the six 128-bit registers 16 to 21 at 208
            // through 288, all restored at the end.
            ctx->SetS32(29, ctx->GetS32(29) + (-304));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
            // Register 0 always reads zero, so adding it is a plain copy; register 18 keeps the
            // second argument for every read below.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31));
            // Each call is preceded by loading register 31 with the address control comes back to;
            // the caller's own value was saved at frame offset 192 just above.
            ctx->SetU64(31, 1590252ul);
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_00452518(ctx, ram);

            // Four 32-bit reads fill frame slots 112, 0, 4 and 8, with register 5 giving each
            // destination; the word at 112 is tested later in case 1592240.
            ctx->SetS32(5, ctx->GetS32(29) + 112);
            CallStreamRead(ctx, ram, 1590280ul);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            CallStreamRead(ctx, ram, 1590308ul);
            ctx->SetS32(5, ctx->GetS32(29) + 4);
            CallStreamRead(ctx, ram, 1590336ul);
            ctx->SetS32(5, ctx->GetS32(29) + 8);
            CallStreamRead(ctx, ram, 1590364ul);

            // The selector is the zero-extended halfword at 5963776 + 32718 = 5996494. Register 21
            // keeps it for the whole method, including the comparison with 7 in case 1592240.
            ctx->SetS32(3, 5963776);
            ctx->SetZ32(21, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32718));
            // The compare is unsigned, so only values 0 to 7 index the table; 8 or more skips
            // every case and goes straight to the restore at the end.
            ctx->SetU64(2, (ulong)((ctx->GetU64(21) < 8) ? 1 : 0));
            bool outOfRange = (ctx->GetU64(2) == (ctx->GetU64(0)));
            // Register 2 is loaded on both paths; only the in-range path uses it, as the table
            // base.
            ctx->SetS32(2, 4915200);
            if (!outOfRange)
            {
                // The table entry address is 4915200 + 7040 + 4 * index; for index 3 that is
                // 4922240 + 12 = 4922252.
                ctx->SetS32(3, (int)ctx->GetU32(21) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + 7040));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                // The word read is treated as a code address: the five listed values run their
                // blocks here, and anything else goes to JumpIndirect.
                switch (target)
                {
                    case 1590408u:
                    {
                        // Sets up two three-word frame structures at offsets 16 and 32, each with
                        // words 0 and 4 zeroed and word 8 set to 1. Their first words are later
                        // walked as lists by AppendListEntries, and both structures go to
                        // sub_003DD0C0 at the end of this case.
                        ctx->SetS32(17, (ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                        ctx->SetS32(16, (ctx->GetS32(29) + 32));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                        ctx->SetS32(5, (ctx->GetS32(29) + 116));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                        // sub_003DE0C0 gets the object in register 18 and frame slot 116, which is
                        // read back after the next calls.
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1590456ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                        sub_003DE0C0(ctx, ram);
                        // Each following call receives in register 4 the register 2 value left by
                        // the call before it, with the structures at offsets 16 and 32 as second
                        // arguments.
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1590468ul);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00198B78(ctx, ram);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1590480ul);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_00198B78(ctx, ram);
                        // 131072 | 46656 = 177728, the same as adding because the bits do not
                        // overlap, so register 5 points at base + 177728.
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        ctx->SetU64(31, 1590500ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1590512ul);
                        ctx->SetS32(5, (ctx->GetS32(29) + 120));
                        sub_003DE0C0(ctx, ram);
                        // A zero word in slot 116 skips both branches below and goes straight to
                        // the list appends.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
                        bool noObject = (ctx->GetU64(16) == (ctx->GetU64(0)));
                        ctx->SetS32(5, 6029312);
                        if (!noObject)
                        {
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1590536ul);
                            // The second argument is 6029312 - 32560 = 5996752; the register 2
                            // result of sub_003DE010 chooses between the two branches.
                            ctx->SetS32(5, (ctx->GetS32(5) + -32560));
                            sub_003DE010(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
                                // -65536 | 65407 gives the mask 0xFFFFFF7F, so the AND clears only
                                // bit 7 (value 128) of the word at offset 116 of the object in
                                // register 16.
                                ctx->SetS32(2, -65536);
                                ctx->SetU64(2, (ctx->GetU64(2) | 65407ul));
                                ctx->SetS32(3, 131072);
                                ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(2)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116, ctx->GetU32(4));
                                // Register 4 becomes base + 163840, the block whose word at +22140
                                // counts entries in the array at +13948 and whose word at +22156
                                // keeps the largest count seen.
                                ctx->SetU64(3, (ctx->GetU64(3) | 32768ul));
                                ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(3)));
                                // The object is stored at index count: with count 5 it lands at
                                // base + 163840 + 13948 + 20.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(2)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13948, ctx->GetU32(16));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22156));
                                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                                // Signed compare of the stored maximum against the new count. The
                                // count is always written and the maximum only when exceeded; a
                                // count of 5 with maximum 5 becomes 6 and raises the maximum to 6.
                                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                                bool withinPeak = (ctx->GetU64(2) == (ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22140, ctx->GetU32(3));
                                if (!withinPeak)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22156, ctx->GetU32(3));
                                }
                            }
                            else
                            {
                                // On a nonzero result, sub_00195EA0 runs twice with the base and
                                // the words at offsets 32 and 36 of the object. Then a method
                                // taken from the table the object's first word points to is
                                // called.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                                ctx->SetU64(31, 1590556ul);
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                sub_00195EA0(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                ctx->SetU64(31, 1590568ul);
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                sub_00195EA0(ctx, ram);
                                // Same dispatch shape as CallStreamReadLoaded but with offsets 8
                                // and 12: the signed halfword at +8 is added to the object pointer
                                // to form register 4, and the word at +12 is the target.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                uint method = ctx->GetU32(3);
                                ctx->SetU64(31, 1590588ul);
                                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(method, ctx, ram);
                            }
                        }
                        // Both lists are appended to the shared array, the one at frame offset 16
                        // first; a zero head leaves the array unchanged.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        AppendListEntries(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        AppendListEntries(ctx, ram);
                        // The two structures go to sub_003DD0C0 in reverse order of their setup,
                        // 32 then 16.
                        ctx->SetU64(31, 1590856ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 32));
                        sub_003DD0C0(ctx, ram);
                        ctx->SetU64(31, 1590864ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 16));
                        sub_003DD0C0(ctx, ram);
                        break;
                    }
                    case 1590872u:
                    {
                        // Every remaining case starts with the same sub_00198C18 call on the
                        // object and base + 177728 before its reads.
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        ctx->SetU64(31, 1590892ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        // Reads the count at base + 185980, then fills the shared array at base +
                        // 177788 with that many entries, using frame slot 124 as scratch.
                        ReadIntoField(ctx, ram, 54908ul, 1590928ul);
                        ReadActiveEntryTable(ctx, ram, 124, 1591004ul);
                        break;
                    }
                    case 1591040u:
                    {
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        // Register 16 is the counter ReadEntryTable starts from, so it is cleared
                        // before each ReadEntryTableIfAny; ReadActiveEntryTable clears it itself.
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1591064ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        // Each ReadIntoField followed by ReadEntryTableIfAny reads a count and
                        // then its array. Field 44320 is base + 175392, countOffset 11552 names
                        // the same word (163840 + 11552), and tableBits 44324 puts the array four
                        // bytes after it.
                        ReadIntoField(ctx, ram, 44320ul, 1591100ul);
                        ReadEntryTableIfAny(ctx, ram, 11552, 44324ul, 128, 1591148ul);
                        ReadIntoField(ctx, ram, 54908ul, 1591212ul);
                        ReadActiveEntryTable(ctx, ram, 132, 1591284ul);
                        break;
                    }
                    case 1591320u:
                    {
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1591344ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        // Same pairing with field 44524 = base + 175596 and its array from base +
                        // 175600, with slot 136 as scratch.
                        ReadIntoField(ctx, ram, 44524ul, 1591380ul);
                        ReadEntryTableIfAny(ctx, ram, 11756, 44528ul, 136, 1591428ul);
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ReadIntoField(ctx, ram, 44320ul, 1591496ul);
                        ReadEntryTableIfAny(ctx, ram, 11552, 44324ul, 140, 1591548ul);
                        ReadIntoField(ctx, ram, 54908ul, 1591612ul);
                        ReadActiveEntryTable(ctx, ram, 144, 1591684ul);
                        break;
                    }
                    case 1591720u:
                    {
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1591744ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        // Field 44972 = base + 176044, with its array following at base + 176048.
                        ReadIntoField(ctx, ram, 44972ul, 1591780ul);
                        ReadEntryTableIfAny(ctx, ram, 12204, 44976ul, 148, 1591828ul);
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ReadIntoField(ctx, ram, 44524ul, 1591896ul);
                        ReadEntryTableIfAny(ctx, ram, 11756, 44528ul, 152, 1591948ul);
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ReadIntoField(ctx, ram, 44320ul, 1592016ul);
                        ReadEntryTableIfAny(ctx, ram, 11552, 44324ul, 156, 1592068ul);
                        ReadIntoField(ctx, ram, 54908ul, 1592132ul);
                        ReadActiveEntryTable(ctx, ram, 160, 1592204ul);
                        break;
                    }
                    case 1592240u:
                    {
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(5) | 46656ul));
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1592264ul);
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        sub_00198C18(ctx, ram);
                        // Single words are read into base + 175380 here and into 175384 and 175388
                        // below, around the count at 175392.
                        ReadIntoField(ctx, ram, 44308ul, 1592300ul);
                        ReadIntoField(ctx, ram, 44524ul, 1592336ul);
                        ReadEntryTableIfAny(ctx, ram, 11756, 44528ul, 164, 1592388ul);
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ReadIntoField(ctx, ram, 44312ul, 1592456ul);
                        ReadIntoField(ctx, ram, 44316ul, 1592492ul);
                        ReadIntoField(ctx, ram, 44320ul, 1592528ul);
                        ReadEntryTableIfAny(ctx, ram, 11552, 44324ul, 168, 1592580ul);

                        // The table at base + 176000 is read only when the selector in register 21
                        // equals 7.
                        ctx->SetS32(2, 7);
                        bool notSeven = (ctx->GetU64(21) != ctx->GetU64(2));
                        // Register 3 is preloaded with the word at offset 24 of the object,
                        // because CallStreamReadLoaded expects it there. It is loaded again after
                        // the optional block because ReadEntryTableIfAny overwrites register 3.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                        if (!notSeven)
                        {
                            // 131072 | 44928 gives base + 176000, the count word that
                            // ReadEntryTableIfAny checks with countOffset 12160 (163840 + 12160 =
                            // 176000) before filling the array at 176004.
                            ctx->SetS32(5, 131072);
                            ctx->SetU64(5, (ctx->GetU64(5) | 44928ul));
                            ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                            CallStreamReadLoaded(ctx, ram, 1592656ul);
                            ReadEntryTableIfAny(ctx, ram, 12160, 44932ul, 172, 1592708ul);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                        }
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(5, (ctx->GetU64(5) | 54908ul));
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
                        CallStreamReadLoaded(ctx, ram, 1592772ul);
                        ReadActiveEntryTable(ctx, ram, 176, 1592844ul);

                        // The word at frame offset 112 gates two optional parts. At 39 or more the
                        // records block runs, and at 40 or more three helpers are also built. The
                        // test is signed, so negative values skip both.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 39L) ? 1 : 0));
                        bool belowRecords = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        if (!belowRecords)
                        {
                            // Slot 180 is zeroed before the count is read into it, and register 17
                            // counts the records processed.
                            ctx->SetS32(5, (ctx->GetS32(29) + 180));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetU32(0));
                            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                            CallStreamRead(ctx, ram, 1592924ul);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));
                            // A count of zero or less skips the loop, but the count is still
                            // stored at base + 202984 below.
                            bool noRecords = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 196608);
                            if (!noRecords)
                            {
                                ctx->SetS32(20, (ctx->GetS32(29) + 48));
                                // Register 16 points at base + 196608 + 6388 = base + 202996, a
                                // header whose word at +4 is where the next record is written and
                                // whose word at +8 bounds it.
                                ctx->SetU64(2, (ctx->GetU64(2) | 6388ul));
                                ctx->SetS32(16, (ctx->GetS32(19) + ctx->GetS32(2)));
                                // Slot 84 is cleared here for the first record and at the end of
                                // each pass; slots 88 to 104 are cleared at the top of every pass
                                // before the reads fill them.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
                                while (true)
                                {
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
                                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
                                    ctx->SetU64(31, 1592984ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
                                    // The three sub_003DE338 calls get frame offsets 48, 60 and
                                    // 72. The nine words from 48 to 80 are then copied into the
                                    // record, followed by the six reads into slots 84 to 104.
                                    sub_003DE338(ctx, ram);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 60));
                                    ctx->SetU64(31, 1592996ul);
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    sub_003DE338(ctx, ram);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 72));
                                    ctx->SetU64(31, 1593008ul);
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    sub_003DE338(ctx, ram);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 84));
                                    CallStreamRead(ctx, ram, 1593036ul);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 88));
                                    CallStreamRead(ctx, ram, 1593064ul);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 92));
                                    CallStreamRead(ctx, ram, 1593092ul);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 96));
                                    CallStreamRead(ctx, ram, 1593120ul);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 100));
                                    CallStreamRead(ctx, ram, 1593148ul);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 104));
                                    CallStreamRead(ctx, ram, 1593176ul);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    // Unsigned compare of the write position C against the bound.
                                    // While C is below it, the record is written at C and the
                                    // position advances by 60 bytes, so the next record starts at
                                    // C + 60.
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                                    bool tableFull = (ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, (ctx->GetS32(5) + 60));
                                    if (!tableFull)
                                    {
                                        ctx->SetS32(3, (ctx->GetS32(5) + 12));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                                        ctx->SetS32(4, (ctx->GetS32(5) + 24));
                                        // Words pass through FPU registers 0 and 1 as raw bits,
                                        // with no float conversion. Registers 3 and 4, at C + 12
                                        // and C + 24, reach record offsets 16, 20, 28 and 32.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
                                        // The six words from frame offsets 84 to 104 fill record
                                        // offsets 36 to 56, completing 15 words.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40, ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48, ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(3));
                                    }
                                    else
                                    {
                                        // Once the position has reached the bound, sub_00190038
                                        // gets the header, the unchanged position in register 5,
                                        // and the frame data at offset 48 in register 6.
                                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 1593344ul);
                                        ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
                                        sub_00190038(ctx, ram);
                                    }
                                    // The count is re-read from slot 180 on each pass, and the
                                    // loop ends when register 17 reaches it; a count of 2 runs
                                    // passes 0 and 1.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));
                                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
                                }
                            }
                            // The record count is stored at base + 196608 + 6376 = base + 202984.
                            ctx->SetS32(2, 196608);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));
                            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 6376, ctx->GetU32(3));
                            // Register 2 is reloaded with the word at offset 112 for the helper
                            // test, since the records block overwrote it.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 40L) ? 1 : 0));
                        bool belowHelpers = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                        if (!belowHelpers)
                        {
                            // Register 17 becomes base + 163840. Three times, sub_003C03B0 is
                            // called with 16 in register 4, and its result goes to sub_00191FE0.
                            // The result is then stored at base + 176448, 176452 and 176456 in
                            // turn and passed with the object to sub_0018CF28.
                            ctx->SetS32(17, 131072);
                            ctx->SetS32(4, 16);
                            ctx->SetU64(17, (ctx->GetU64(17) | 32768ul));
                            ctx->SetU64(31, 1593416ul);
                            ctx->SetS32(17, (ctx->GetS32(19) + ctx->GetS32(17)));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593428ul);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00191FE0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12608, ctx->GetU32(16));
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593444ul);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_0018CF28(ctx, ram);
                            ctx->SetU64(31, 1593452ul);
                            ctx->SetS32(4, 16);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593464ul);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00191FE0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12612, ctx->GetU32(16));
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593480ul);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_0018CF28(ctx, ram);
                            ctx->SetU64(31, 1593488ul);
                            ctx->SetS32(4, 16);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593500ul);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00191FE0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12616, ctx->GetU32(16));
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1593516ul);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_0018CF28(ctx, ram);
                        }
                        break;
                    }
                    default:
                        // Targets outside the five cases are dispatched indirectly, and the method
                        // returns at once, skipping the register restore and OnReturn below.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }

            // Restores the registers saved at entry, frees the 304-byte frame and passes the low
            // 32 bits of register 31 to OnReturn. An out-of-range selector and every case that
            // breaks both end here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetS32(29, ctx->GetS32(29) + 304);
            var returnAddress = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, returnAddress);
        }

        /// <summary>
        /// Loads register 3 with the word at offset 24 of the object in register 18, then performs
        /// the read; callers set register 5 to the destination first.
        /// </summary>
        private static void CallStreamRead(CpuContext* ctx, byte* ram, ulong returnAddress)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            CallStreamReadLoaded(ctx, ram, returnAddress);
        }

        /// <summary>
        /// Calls a method through the table register 3 points to. The signed halfword at +48 is
        /// added to register 18 to form register 4, the word at +52 is the target, and register 6
        /// is always 4; register 5 passes through from the caller.
        /// </summary>
        private static void CallStreamReadLoaded(CpuContext* ctx, byte* ram, ulong returnAddress)
        {
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint method = ctx->GetU32(2);
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(method, ctx, ram);
        }

        /// <summary>
        /// Points register 5 at base + (131072 | fieldBits) and reads one word there. Every
        /// fieldBits used is below 65536, so the OR equals addition; 54908 gives base + 185980.
        /// </summary>
        private static void ReadIntoField(CpuContext* ctx, byte* ram, ulong fieldBits, ulong returnAddress)
        {
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, (ctx->GetU64(5) | fieldBits));
            ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));
            CallStreamRead(ctx, ram, returnAddress);
        }

        /// <summary>
        /// Fills consecutive words from base + (register 2 | tableBits), copying each sub_003DE0C0
        /// result out of frame offset stackOffset. It needs register 2 to hold 131072, register 3
        /// the block holding the count at +countOffset, and register 16 the starting counter.
        /// </summary>
        private static void ReadEntryTable(CpuContext* ctx, byte* ram, ulong tableBits, uint countOffset, uint stackOffset, ulong returnAddress)
        {
            ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(2) | tableBits));
            ctx->SetS32(17, (ctx->GetS32(19) + ctx->GetS32(2)));
            bool more;
            // A do-while, so one element is read before the count is checked; callers skip a count
            // of zero or less. The count is re-read every pass; with count 3 the words go to dest,
            // dest + 4 and dest + 8.
            do
            {
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, returnAddress);
                ctx->SetS32(5, (ctx->GetS32(29) + (int)stackOffset));
                sub_003DE0C0(ctx, ram);
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + stackOffset));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + countOffset));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                more = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(17, (ctx->GetS32(17) + 4));
            } while (more);
        }

        /// <summary>
        /// Reads the count at base + 163840 + countOffset and skips the table when it is zero or
        /// negative. Register 2 is set to 131072 for ReadEntryTable's OR; countOffset 11552 with
        /// tableBits 44324 puts the count at base + 175392 and the array at base + 175396.
        /// </summary>
        private static void ReadEntryTableIfAny(CpuContext* ctx, byte* ram, uint countOffset, ulong tableBits, uint stackOffset, ulong returnAddress)
        {
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, (ctx->GetU64(3) | 32768ul));
            ctx->SetS32(3, (ctx->GetS32(19) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + countOffset));
            bool empty = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!empty)
            {
                ReadEntryTable(ctx, ram, tableBits, countOffset, stackOffset, returnAddress);
            }
        }

        /// <summary>
        /// First raises the maximum at +22156 to the count at +22140 if the maximum is lower.
        /// Unless the count is zero or less, it then reads that many entries into base + 131072 +
        /// 46716 = base + 177788, the same array the appends index as base + 163840 + 13948.
        /// </summary>
        private static void ReadActiveEntryTable(CpuContext* ctx, byte* ram, uint stackOffset, ulong returnAddress)
        {
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, (ctx->GetU64(3) | 32768ul));
            ctx->SetS32(3, (ctx->GetS32(19) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156));
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156, ctx->GetU32(4));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140));
            bool empty = ctx->GetS64(2) <= 0L;
            // Register 16 is cleared before the early return, so it is zero on both paths.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (empty)
            {
                return;
            }
            ctx->SetS32(2, 131072);
            ReadEntryTable(ctx, ram, 46716ul, 22140, stackOffset, returnAddress);
        }

        /// <summary>
        /// Walks a list whose head is in register 6. Each node's word at +0 goes into the shared
        /// array at the current count, the count grows and the maximum follows it, and the next
        /// node is the word at +8, stopping at zero. With count 5 and two nodes, entries land at
        /// slots 5 and 6 and the count ends at 7.
        /// </summary>
        private static void AppendListEntries(CpuContext* ctx, byte* ram)
        {
            bool empty = (ctx->GetU64(6) == (ctx->GetU64(0)));
            ctx->SetS32(2, 131072);
            if (empty)
            {
                return;
            }
            ctx->SetU64(2, (ctx->GetU64(2) | 32768ul));
            ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(2)));
            ctx->SetS32(7, (ctx->GetS32(5) + 13948));
            // The count is read once here and re-read at the end of each pass, so register 2 holds
            // the current index at the top of the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 22140));
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // The slot address is base + 163840 + 13948 + 4 * count.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 22140));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 22156));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                bool withinPeak = (ctx->GetU64(2) == (ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 22140, ctx->GetU32(3));
                if (!withinPeak)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 22156, ctx->GetU32(3));
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 22140));
            }
        }
    }
}
