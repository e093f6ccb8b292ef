/*
 * Runs the routine at guest address 0x00209438 on the emulated register file and RAM. It takes an
 * object in register 4, an optional buffer in register 5 and a value in register 6. Unless a word
 * reached through the object's field at +308 is set, it gets a buffer when none was passed and has
 * sub_00209048 return a header. It then builds two-part records for header array entries and hands
 * each one to an indirect method of the object: one entry first, then two per slot counted by a
 * global word. Register 29 is the stack pointer for a 320-byte frame of saved registers and locals
 * at fixed offsets, and register 31 holds each call's return address. The value left in register 2
 * is the result: 1 on the early path, otherwise the flag word at sp+84.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS1591
#pragma warning disable CS8981
#pragma warning disable CS0219
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8632

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_00209438 @ 0x00209438</summary>
    public static unsafe void sub_00209438(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry can take over this address; when it returns true the
        // function exits before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00209438u, ctx, ram)) return;
        // Opens the 320-byte frame; every sp-relative offset below lies inside it, and the
        // matching +320 near the end must stay in step with this value.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Register 0 always reads as zero, so adding it is a plain copy; here register 2 keeps the
        // object pointer for the +308 load below.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Saves registers 16 to 23 and 30 as full 128-bit values and 31 as 64 bits; the restores
        // at the end read the same offsets, so both sets must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        // The three arguments are spilled: object at sp+88, the register 6 value at sp+80, the
        // caller's buffer pointer at sp+92; later steps reload them from these slots rather than
        // from registers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(6));
        // Follows object+308 to a second structure and tests its word at +8; a nonzero word sends
        // control straight to the restore path with result 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 308u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4784128);
        // Reads the global count word at 4784128 + 10172; the slot loop further down compares
        // against this same word and rereads it every round.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172u));
        bool countIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!countIsZero)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            }
        }
        // Turns the +8 test into 0 or 1 in register 2 so the branch below can compare it with
        // register 0.
        if (!hasEntry)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        bool skipBody = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is set to 1 before the branch, which makes 1 the result whenever the body is
        // skipped.
        ctx->SetS32(2, 1);
        if (!skipBody)
        {
            // The flag word at sp+84 starts at 1 and register 16 keeps 1 for the comparison after
            // the buffer step; sp+96 holds the working buffer, at first the caller's.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
            ctx->SetS32(16, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(16));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            bool hasBuffer = !(ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
            if (!hasBuffer)
            {
                // With no caller buffer, sub_00208E08 is asked for one, given the object, the
                // words at +8 and +12 of the block 48 bytes past the pointer at +4 of the object's
                // +332 field, and the addresses sp+80 and sp+84, through which it can reach the
                // spilled value and the flag.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetS32(7, ctx->GetS32(29) + 80);
                ctx->SetS32(8, ctx->GetS32(29) + 84);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 332u));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 48);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetU64(31, 0x0020952Cul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                sub_00208E08(ctx, ram);
                // Its result becomes the working buffer; the release step near the end reads the
                // same slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            // Any flag value other than 1 after the buffer step skips all record work and goes to
            // the release step, and that flag becomes the result.
            bool flagChanged = !(ctx->GetU64(2) == ctx->GetU64(16));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
            if (!flagChanged)
            {
                // sub_00209048 receives the object, the working buffer, the value from sp+80 and
                // the caller's buffer pointer in register 7; the header pointer it returns stays
                // at sp+100 for the rest of the body.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetS32(22, 1);
                ctx->SetU64(31, 0x00209554ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                sub_00209048(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                // sub_00262B80 is called with sp, sp|8, 64 and the header; the header-relative
                // pointers are computed before that call and used after it.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | 8ul);
                ctx->SetS32(6, 64);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                // The header's word at +24 gives an entry count n and its word at +4 an offset to
                // packed arrays: three word arrays of n entries, then halfwords. For n = 3, header
                // 0x1000 and offset 0x40: first array 0x1040 (cursor sp+104), second 0x104C
                // (register 30), third 0x1058 (register 23), halfwords 0x1064 (cursor sp+108).
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                ctx->SetS32(30, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                ctx->SetS32(23, ctx->GetS32(30) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
                ctx->SetU64(31, 0x00209590ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                bool firstPass;
                // Register 21 starts at 0 and is incremented inside, so this loop runs exactly
                // once and consumes element 0 of every array; all four cursors advance, so the
                // slot loop starts at element 1.
                do
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(23, ctx->GetS32(23) + 4);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                    ctx->SetS32(30, ctx->GetS32(30) + 4);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                    ctx->SetU64(31, 0x002095C0ul);
                    // The halfword is zero-extended here and sign-extended by the shift pair
                    // before the indirect call, so 0xFFFE is passed as -2.
                    ctx->SetZ32(19, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    // The result of sub_003BD250 is the first argument of sub_003BFB58, called
                    // with 12 and 0; the returned pointer in register 16 is the record that
                    // receives words at +0, +4 and +8.
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                    ctx->SetS32(5, 12);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(4));
                    ctx->SetU64(31, 0x002095DCul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The third-array word goes into record+0; when it is zero, record+4 gets 0
                    // and no second sub_003BFB58 call is made, otherwise sub_003BFB58 is called
                    // again with that word.
                    bool noChild = ctx->GetU64(17) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                    if (!noChild)
                    {
                        ctx->SetU64(31, 0x002095F0ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00209600ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003BFB58(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Record+8 gets the 1 held in register 22, and the increment of register 21 is
                    // what ends this loop.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(22));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    // sub_00463750 gets the second block, the header plus the second-array word,
                    // and the third-array word; with a zero third-array word its first argument is
                    // 0.
                    ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(18));
                    ctx->SetU64(31, 0x0020962Cul);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    // The indirect call goes through the table at object+12: the signed halfword
                    // at +248 is added to the object pointer for the first argument and the word
                    // at +252 is the target. The other arguments are the record, the first-array
                    // word, the sign-extended halfword, sp and 1.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                    ctx->SetS32(9, 1);
                    ctx->SetS32(7, (int)ctx->GetU32(19) << 16);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
                    ctx->SetS32(7, ctx->GetS32(7) >> 16);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00209660ul);
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    firstPass = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                } while (firstPass);
                // Before the slot loop the object's word at +304 is saved at sp+140 as value plus
                // one, and sp+112 to sp+136 are zeroed; those locals carry values from slot 26 to
                // later slots.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetS32(6, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10172u));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 304u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(0));
                // A zero global count skips straight to releasing the header.
                bool noEntries = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(0));
                if (!noEntries)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    bool moreEntries;
                    do
                    {
                        // Register 22 is the slot index, written into object+304 at the start of
                        // each slot; slot+1 goes to sp+144 and is reloaded for the end test after
                        // the calls.
                        ctx->SetS32(2, ctx->GetS32(22) + 1);
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 304u, ctx->GetU32(22));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                        bool morePasses;
                        // Two passes per slot, register 21 being 0 then 1 and the test being
                        // register 21 < 2 after the increment; each pass takes the next element of
                        // all four arrays.
                        do
                        {
                            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(30, ctx->GetS32(30) + 4);
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                            ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                            ctx->SetS32(4, ctx->GetS32(4) + 2);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 340u));
                            ctx->SetS32(23, ctx->GetS32(23) + 4);
                            // Slot 26 and later slots get special handling only when the object's
                            // word at +340 is nonzero; with it zero every pass uses the array
                            // values as read.
                            bool modeOff = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(4));
                            if (!modeOff)
                            {
                                ctx->SetS32(2, 26);
                                // Register 2 first holds 26 for the equality test, then is reused
                                // as slot < 27, so the else-if below selects slots from 27 on.
                                bool notLastSlot = !(ctx->GetU64(22) == ctx->GetU64(2));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(22) < 27ul ? 1 : 0));
                                if (!notLastSlot)
                                {
                                    // At slot 26 each pass saves its first-array word, halfword
                                    // and length: pass 0 into sp+128, +112, +116, pass 1 into
                                    // sp+120, +124, +132; both passes store their second-array
                                    // word at sp+136.
                                    bool notFirstPass = !(ctx->GetU64(21) == ctx->GetU64(0));
                                    ctx->SetS32(7, 1);
                                    if (!notFirstPass)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(19));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(16));
                                    }
                                    else if (ctx->GetU64(21) == ctx->GetU64(7))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(19));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                                    }
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(20));
                                }
                                else if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    // From slot 27 on, each pass replaces what it read from the
                                    // arrays with the slot-26 values saved for its pass number,
                                    // while sp+136 is shared by both passes.
                                    bool notFirstPass = !(ctx->GetU64(21) == ctx->GetU64(0));
                                    ctx->SetS32(2, 1);
                                    if (!notFirstPass)
                                    {
                                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                    }
                                    else
                                    {
                                        bool notSecondPass = !(ctx->GetU64(21) == ctx->GetU64(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                        if (!notSecondPass)
                                        {
                                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 124u));
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                        }
                                    }
                                    // The data offset becomes the value at sp+136 plus 2 plus the
                                    // length, e.g. 0x300 with length 5 gives 0x307, which is
                                    // written back for the next pass to build on.
                                    ctx->SetS32(2, ctx->GetS32(3) + 2);
                                    ctx->SetS32(20, ctx->GetS32(2) + ctx->GetS32(16));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(20));
                                }
                            }
                            // Same record build as the first loop, with the length in register 16
                            // and the record in register 17; the data offset in register 20 is
                            // added to the header for sub_00463750.
                            ctx->SetU64(31, 0x00209780ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 0x00209790ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFB58(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noChild = ctx->GetU64(16) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                            if (!noChild)
                            {
                                ctx->SetU64(31, 0x002097A4ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002097B4ul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003BFB58(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            ctx->SetS32(4, 1);
                            ctx->SetS32(21, ctx->GetS32(21) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(20));
                            ctx->SetU64(31, 0x002097E4ul);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00463750(ctx, ram);
                            // Same indirect method as the first loop, now passing the first-array
                            // word from register 19 and the sign-extended halfword from register
                            // 18.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(7, (int)ctx->GetU32(18) << 16);
                            ctx->SetS32(9, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
                            ctx->SetS32(7, ctx->GetS32(7) >> 16);
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
                            uint target = ctx->GetU32(10);
                            ctx->SetU64(31, 0x00209818ul);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(21) < 2ul ? 1 : 0));
                            morePasses = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                        } while (morePasses);
                        // The slot loop ends once slot+1 is no longer below the global count,
                        // compared unsigned and reread every round.
                        ctx->SetS32(3, 4784128);
                        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10172u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(22) < ctx->GetU64(2) ? 1 : 0));
                        moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    } while (moreEntries);
                }
                // The header is passed to sub_003BFF60, again with the result of sub_003BD250 as
                // the first argument.
                ctx->SetU64(31, 0x00209844ul);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                ctx->SetU64(31, 0x00209850ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // Restores object+304 to its value on entry from the plus-one copy: 8 at sp+140
                // writes back 7.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 304u, ctx->GetU32(2));
                // Register 7 must hold the caller's buffer pointer on both paths into the test
                // below; the other path loaded it from sp+92 earlier.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
            }
            // Only a buffer obtained from sub_00208E08 (the caller passed 0) is passed to
            // sub_003BFF60; a caller's buffer is left as it is.
            bool keepBuffer = !(ctx->GetU64(7) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            if (!keepBuffer)
            {
                ctx->SetU64(31, 0x00209874ul);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetU64(31, 0x00209880ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // The flag at sp+84 is reloaded after the call so that it stays the result in
                // register 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            }
        }
        // Restores the saved registers from the same offsets as the entry saves, pops the frame
        // and returns through the dispatcher to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
