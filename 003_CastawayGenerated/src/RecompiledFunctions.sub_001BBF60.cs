/*
 * Walks outward from one 44-byte record of the structure passed in register 4, using a box of four
 * signed words at frame offset 32 and a step counter in register 23 that runs until it reaches 4.
 * Each pass hands the box to sub_001BAD48. Unless the match carries 2147483647 at +16, the pass
 * finds or appends an overlapping 20-byte record in the array at structure+12, finds or appends a
 * 44-byte record naming it in the array at +80, appends that index to the word array at +64 and
 * bumps a counter. A four-way switch on the step then moves the box, sometimes without advancing
 * the step.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function: 0x001BBF60
    public static unsafe void sub_001BBF60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true the method returns at once, before the frame is
        // allocated, so nothing has to be restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x001BBF60u, ctx, ram)) return;
        // Allocates a 352-byte frame on register 29: offsets 0–155 hold local copies of records
        // and boxes, 160–180 hold single-word locals, and 192–351 hold the saved registers
        // reloaded in the epilogue.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -352));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(19));
        // Register 19 keeps the structure pointer for the whole call, because register 4 is reused
        // as a call argument on every pass.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(23));
        // Address of the word array header at structure offset 64 (begin, end at +4, capacity at
        // +8), kept at frame offset 168 for the append in block_102.
        ctx->SetS32(2, (int)(ctx->GetS32(19) + 64));
        // The requested index from register 5 is parked at frame offset 164; it is reread after
        // the 44-byte array may have grown, to rebuild the record pointer.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164), ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(16));
        // Register 23 is the step counter, starting at 0; the main loop repeats while it is below
        // 4.
        ctx->SetU64(23, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetU64(31));
        // A negative index never reads the array and leaves the record pointer at frame offset 172
        // zero, which ends the call at block_2.
        bool cond_0018 = (ctx->GetS64(5) < 0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168), ctx->GetU32(2));
        if (cond_0018) goto block_3;
        // Takes the byte span between end (+84) and begin (+80) of the 44-byte record array; the
        // span times the constant built in register 3, low word kept and shifted right by 2, is
        // the bound the index is checked against.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 84)));
        ctx->SetS32(3, -1171390464);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 35747));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
        { var __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        // Unsigned compare, so an index equal to or above the bound fails; negative indexes were
        // already turned away.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool cond_0050 = (ctx->GetU64(2) != ctx->GetU64(0));
        // The 44-byte stride is loaded before the branch so block_1 can use it.
        ctx->SetS32(2, 44);
        if (cond_0050) goto block_1;
    // Out-of-range or negative index: the record pointer at frame offset 172 becomes zero.
    block_3:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(0));
        goto block_2;
    block_1:
        ctx->LO = ctx->GetU64(5);
        // LO starts as the array begin still in register 5, and Madd adds the product of register
        // 3 (the index) and register 2 (44) into it; for example begin 0x1000 and index 2 give
        // 0x1058, stored as the record pointer.
        Ps2Mmi.Madd(ctx, 0, 3, 2);
        ctx->SetU64(3, ctx->LO);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(3));
    block_2:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 172)));
        // A null record pointer goes straight to the epilogue without touching any array.
        bool cond_0064 = (ctx->GetU64(4) == ctx->GetU64(0));
        // Register 23 is still 0 here, so this is always 1 and the test at cond_00FC never leaves
        // early.
        ctx->SetU64(5, (ulong)((ctx->GetS64(23) < 4) ? 1UL : 0UL));
        if (cond_0064) goto block_epilogue;
        // The word at record offset 4 indexes the 20-byte array whose begin is at structure offset
        // 12; that record's address is begin plus index times 20, and its bytes are copied to
        // frame offset 0 as the seed the box cases compare against.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetS32(4, 20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        { var __prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(3, (int)ctx->LO);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        // Each Left/Right pair moves one 8-byte doubleword without needing 8-byte alignment; two
        // pairs plus the word at +16 copy all 20 bytes.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(2)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(3));
        // The first 16 bytes of the seed are duplicated at frame offset 32 and the word after them
        // zeroed, forming the 20-byte box buffer used for the queries and for new records.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 32));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 47));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 40));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
        // Word 32 becomes the seed's first word minus 1, word 40 that first word, word 36 keeps
        // the second word and word 44 becomes it plus 1. A seed starting (10, 5) gives the box (9,
        // 5, 10, 6).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(4, (int)(ctx->GetS32(3) + -1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(4));
        bool cond_00FC = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(2));
        if (cond_00FC) goto block_epilogue;
        // Precomputes the requested index times 44 at frame offset 180 and the 20-byte array
        // header address (structure+12) at 176; the loop rereads both on later passes.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164)));
        ctx->SetS32(5, 44);
        ctx->SetS32(6, (int)(ctx->GetS32(19) + 12));
        { var __prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(4, (int)ctx->LO);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180), ctx->GetU32(4));
        // -1 is what block_9 stores at frame offset 160, the chosen 44-byte index that block_102
        // treats as nothing to append.
        ctx->SetS32(7, -1);
    // Loop top: calls sub_001BAD48 with the structure and the box at frame offset 32; register 31
    // carries the address execution resumes at afterwards.
    block_9:
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(7));
        ctx->SetU64(31, 0x001BC0A0UL);
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        sub_001BAD48(ctx, ram);
        // The result stays in register 18, which also decides at cond_03CC where a new record's
        // fifth word comes from; zero means no match.
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        bool cond_0150 = (ctx->GetU64(18) == ctx->GetU64(0));
        // Builds 2147483647 (0x7FFF0000 | 0xFFFF). A match whose word at +16 equals it has its
        // first 16 bytes copied to frame offset 64, and the pass jumps to block_102; offset 160 is
        // still -1 there, so that pass appends nothing.
        ctx->SetS32(2, 2147418112);
        if (cond_0150) goto block_18;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535));
        bool cond_0160 = (ctx->GetU64(3) != ctx->GetU64(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        if (cond_0160) goto block_21;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(18) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(18)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(18) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(18) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 71));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 64));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 79));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 72));
        // Register 22 gets step+3, the value the remainder code in block_118 keeps only when the
        // step is negative.
        ctx->SetS32(22, (int)(ctx->GetS32(23) + 3));
        goto block_102;
    // Turns the found record's address into its index in the 20-byte array: byte distance from
    // begin, times the constant in register 2, low word shifted right by 2. The result goes to
    // register 17.
    block_14:
        ctx->SetS32(2, -859045888);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 52429));
        ctx->SetS32(3, (int)(ctx->GetS32(4) - ctx->GetS32(3)));
        { var __prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(3, (int)ctx->LO);
        ctx->SetS32(17, (int)(ctx->GetS32(3) >> 2));
        goto block_41;
    // No match: the header address is loaded here because the other path loaded it before its own
    // branch.
    block_18:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
    block_21:
        ctx->SetS32(21, (int)(ctx->GetS32(19) + 80));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        ctx->SetS32(20, (int)(ctx->GetS32(19) + 12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        ctx->SetS32(30, (int)(ctx->GetS32(29) + 112));
        // An empty 20-byte array (begin equal to end) skips the search and leaves register 17 at
        // -1.
        bool cond_0214 = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(22, (int)(ctx->GetS32(23) + 3));
        if (cond_0214) goto block_39;
        // Loads the four box words once, then walks the 20-byte records from begin to end for the
        // first one that overlaps the box.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
    // A record matches only if four strict signed tests all pass: box word 32 < record +8, record
    // +0 < box word 40, box word 36 < record +12, record +4 < box word 44. A record that only
    // touches an edge, such as record +8 equal to box word 32, fails.
    block_29:
        ctx->SetU64(2, (ulong)((ctx->GetS64(8) < ctx->GetS64(2)) ? 1UL : 0UL));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto block_32;
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
        goto block_38;
    block_32:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(7)) ? 1UL : 0UL));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto block_36;
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
        goto block_38;
    block_36:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto block_40;
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
        goto block_38;
    block_40:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1UL : 0UL));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto block_34;
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
    // Stops at end; otherwise preloads the next record's +8 word for the first test.
    block_38:
        if (ctx->GetU64(4) == ctx->GetU64(3)) goto block_39;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        goto block_29;
    // Found: rereads begin so block_14 can convert the address into an index.
    block_34:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        goto block_14;
    // -1 in register 17 marks that no existing 20-byte record overlaps the box.
    block_39:
        ctx->SetS32(17, -1);
    block_41:
        ctx->SetS32(7, -1);
        // With a record found, register 2 holds 20 and control jumps to block_43; otherwise the
        // box is turned into a new record.
        bool cond_0320 = (ctx->GetU64(17) != ctx->GetU64(7));
        ctx->SetS32(2, 20);
        if (cond_0320) goto block_43;
        // Copies the box buffer, its four words plus the zero at 48, to frame offset 80, which
        // sub_001BB940 receives in register 5 together with the structure.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 47));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 40));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 87));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 80));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 95));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 88));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU32(4));
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001BC1C8UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001BB940(ctx, ram);
        // A zero result sends control to block_55, which calls sub_001BB940 again with the same
        // arguments and then goes on with register 17 still -1.
        bool cond_03B4 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (cond_03B4) goto block_55;
        // The new record's fifth word is taken from the match's word at +16, or, with no match,
        // from offset 48 of the object whose pointer is the structure's first word.
        bool cond_03CC = (ctx->GetU64(18) == ctx->GetU64(0));
        if (cond_03CC) goto block_49;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
        goto block_51;
    block_49:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48)));
    block_51:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8)));
        // If end is below capacity, the record is written into the slot at the old end and end
        // moves on by 20; otherwise sub_001D5410 receives the header, the current end and the
        // staged record at 80.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool cond_0400 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU32(3));
        if (cond_0400) goto block_52;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 20));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 16), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 87));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 80));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 95));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 88));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        goto block_53;
    block_52:
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001BC244UL);
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 80));
        sub_001D5410(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
    // Either way the new record is the last one, so its index is the scaled end-minus-begin count
    // minus 1; a count of 6 gives index 5.
    block_53:
        ctx->SetS32(3, -859045888);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 52429));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
        { var __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        ctx->SetS32(17, (int)(ctx->GetS32(2) + -1));
        goto block_56;
    block_55:
        ctx->SetU64(31, 0x001BC270UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_001BB940(ctx, ram);
    block_56:
        ctx->SetS32(2, 20);
    // Register 17 is now the chosen 20-byte index; the record's address is begin plus index times
    // 20, and its word at +16 is read for the staging area.
    block_43:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        { var __prod = (long)ctx->GetS32(17) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 172)));
        // Prepares the search of the 44-byte array: register 9 is its end, register 6 walks from
        // begin, and register 10 holds the match flag value 1.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
        ctx->SetS32(8, -1171390464);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        ctx->SetS32(10, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(8) | 35747));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        ctx->SetS32(2, -1);
        // Stages a 44-byte record at frame offset 112: the current record's first word, the
        // 20-byte index, -1 in the words at 120 and 124, and the 20-byte record's +16 word at 128.
        // Its first two words are the search key.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 12), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 8), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetU32(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 116)));
        goto block_68;
    block_67:
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 44));
    // Stops at end with register 3 at -1; a record matches when its first word equals the key's
    // first word and its second word equals the 20-byte index, the XOR being zero only when they
    // agree.
    block_68:
        bool cond_0738 = (ctx->GetU64(6) == ctx->GetU64(9));
        ctx->SetS32(3, -1);
        if (cond_0738) goto block_78;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        bool cond_0758 = (ctx->GetU64(2) != ctx->GetU64(5));
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_0758) goto block_72;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(10) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ ctx->GetU64(4)));
        if (ctx->GetU64(2) == 0) goto block_72;
        ctx->SetU64(3, (ulong)(ctx->GetU64(0)));
    block_72:
        bool cond_0788 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(3, -1);
        if (cond_0788) goto block_67;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
        // Found: converts the address into an index with the same scaling as the bound at the top,
        // in register 7.
        ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
        { var __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(8); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(7, (int)(ctx->GetS32(2) >> 2));
    // Register 7 is the found index, or the -1 loaded from frame offset 160 if the scan reached
    // end; either value is written back to 160.
    block_78:
        bool cond_07CC = (ctx->GetU64(7) != ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(7));
        if (cond_07CC) goto block_96;
        // Not found: appends the staged 44 bytes in place when end is below capacity, advancing
        // end by 44, or else through sub_001D5688 with the header, the end and the staging
        // address.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 8)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool cond_07F0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        if (cond_07F0) goto block_81;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 84)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 44));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 84), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 119));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 112));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 127));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 120));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 135));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 128));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 143));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 136));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(3) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3) + 16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 31));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 24));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 151));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 144));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3) + 32));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 40), ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
        goto block_84;
    block_81:
        ctx->SetU64(31, 0x001BC39CUL);
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 112));
        sub_001D5688(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
    // The new record's index is the count after the append minus 1 and becomes the chosen index at
    // frame offset 160.
    block_84:
        ctx->SetS32(2, -1171390464);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 35747));
        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(5)));
        { var __prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(3, (int)ctx->LO);
        ctx->SetS32(3, (int)(ctx->GetS32(3) >> 2));
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(2));
        // The record pointer at 172 is rebuilt from the begin word reread after the append plus
        // the saved index times 44, and set to zero if the index is negative or not below the new
        // count.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164)));
        bool cond_0908 = (ctx->GetS64(2) < 0);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
        if (cond_0908) goto block_91;
        bool cond_0918 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 180)));
        if (cond_0918) goto block_86;
    block_91:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(0));
        goto block_96;
    block_86:
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(5));
    // Follows the chosen 44-byte record's word at +4 back to its 20-byte record and copies that
    // record's first 16 bytes to frame offset 64, the bounds the box cases compare against.
    block_96:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetS32(5, 44);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
        ctx->SetS32(6, 20);
        { var __prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(4, (int)ctx->LO);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
        { var __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)(__prod >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 71));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 64));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 79));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 72));
    // A chosen index of -1 skips both the append and the counter update.
    block_102:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetS32(4, -1);
        bool cond_0A2C = (ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168)));
        if (cond_0A2C) goto block_118;
        // Appends the chosen index to the word array at +64: in place when end is below capacity,
        // advancing end by 4, otherwise through sub_0011CBC0 with the header, the end and the
        // address of frame offset 160.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool cond_0A64 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 160));
        if (cond_0A64) goto block_111;
        ctx->SetS32(2, (int)(ctx->GetS32(5) + 4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(3));
        goto block_114;
    block_111:
        ctx->SetU64(31, 0x001BC46CUL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168)));
        sub_0011CBC0(ctx, ram);
    // Every append also increments the word at +8 of the record at the requested index.
    block_114:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 172)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
        ctx->SetS32(4, -1);
    // Takes the step modulo 4, truncating toward zero: register 22 is the step itself when
    // non-negative, else step+3, and clearing its low two bits before subtracting leaves the
    // remainder. For step 6: 6 with low bits cleared is 4, so the remainder is 2.
    block_118:
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(23)) ? 1UL : 0UL));
        if (ctx->GetU64(2) == 0) goto block_120;
        ctx->SetU64(22, (ulong)(ctx->GetU64(23)));
    block_120:
        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)(ctx->GetS32(22) >> 2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, (int)(ctx->GetS32(23) - ctx->GetS32(3)));
        bool cond_0B04 = (ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2) ? 1UL : 0UL));
        // Remainder 1 goes to block_152, 0 to block_129, 2 to block_161 and 3 to block_155;
        // negative remainders reach block_134 with register 2 already holding the loop test.
        if (cond_0B04) goto block_152;
        bool cond_0B1C = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, 2);
        if (cond_0B1C) goto block_126;
        bool cond_0B20 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 3);
        if (cond_0B20) goto block_161;
        bool cond_0B40 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)((ctx->GetS64(23) < 4) ? 1UL : 0UL));
        if (cond_0B40) goto block_155;
        goto block_134;
    block_126:
        bool cond_0B4C = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ctx->GetS64(23) < 4) ? 1UL : 0UL));
        if (cond_0B4C) goto block_129;
        goto block_134;
    // Case 0: if the seed's word +12 is not below box word 44 and the bounds word at 76 is below
    // it, the box slides so word 36 equals that bounds word, keeping its 36–44 span, and the step
    // repeats. Otherwise it slides so word 36 equals the seed word, words 32 and 40 rise by 1, and
    // the step advances.
    block_129:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(7)) ? 1UL : 0UL));
        bool cond_0B88 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        if (cond_0B88) goto block_143;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6)) ? 1UL : 0UL));
        bool cond_0BA0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        if (cond_0BA0) goto block_139;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(5));
        ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(2));
        goto block_160;
    block_139:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
    // Example: box (9, 5, 10, 6) with seed +12 of 8 becomes (10, 8, 11, 9).
    block_143:
        ctx->SetS32(23, (int)(ctx->GetS32(23) + 1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(5, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(6));
        goto block_159;
    // Case 1 mirrors case 0 on the 32–40 span: it checks the seed's +8 word against box word 40
    // and against the bounds word at 72. On advance, word 32 moves to the seed word, word 40 keeps
    // the span, and words 36 and 44 fall by 1.
    block_152:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(7)) ? 1UL : 0UL));
        bool cond_0CA8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (cond_0CA8) goto block_162;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6)) ? 1UL : 0UL));
        bool cond_0CC0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (cond_0CC0) goto block_162;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(5));
        ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
        goto block_160;
    block_162:
        ctx->SetS32(23, (int)(ctx->GetS32(23) + 1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(6));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(3));
        goto block_160;
    // Case 2: if box word 36 is not below the seed's +4 word and that word is below the bounds
    // word at 68, word 36 moves to the bounds word minus 1 with 44 keeping the span, and the step
    // repeats. Otherwise word 36 moves to the seed word minus 1, words 32 and 40 fall by 1, and
    // the step advances.
    block_161:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL));
        bool cond_0EE0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        if (cond_0EE0) goto block_177;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL));
        bool cond_0EF8 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
        if (cond_0EF8) goto block_177;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
        goto block_160;
    block_177:
        ctx->SetS32(2, (int)(ctx->GetS32(4) - ctx->GetS32(6)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(2)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(4));
        ctx->SetS32(23, (int)(ctx->GetS32(23) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(5));
        goto block_160;
    // Case 3: if box word 32 is not below the seed's first word and that word is below the bounds
    // word at 64, word 32 moves to the bounds word minus 1 with 40 keeping the span, and the step
    // repeats. Otherwise word 32 moves to the seed word minus 1, words 36 and 44 rise by 1, and
    // the step advances.
    block_155:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL));
        bool cond_0DB8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        if (cond_0DB8) goto block_170;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL));
        bool cond_0DD0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
        if (cond_0DD0) goto block_170;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
        goto block_160;
    block_170:
        ctx->SetS32(2, (int)(ctx->GetS32(4) - ctx->GetS32(6)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(2)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
        ctx->SetS32(23, (int)(ctx->GetS32(23) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(5));
    // Shared store of the new word 44 for the advancing branches of cases 0 and 3.
    block_159:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(4));
    // Loop test: another pass while the step is below 4.
    block_160:
        ctx->SetU64(2, (ulong)((ctx->GetS64(23) < 4) ? 1UL : 0UL));
    block_134:
        bool cond_0F50 = (ctx->GetU64(2) != ctx->GetU64(0));
        // -1 is reloaded into register 7 because block_9 stores it at frame offset 160 to reset
        // the chosen index on each pass.
        ctx->SetS32(7, -1);
        if (cond_0F50) goto block_9;
    // Reloads the saved registers from the frame, releases the 352 bytes and hands the restored
    // return address to the dispatcher.
    block_epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 352));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
