/*
 * Two routines work on an emulated CPU context and flat RAM. Arguments go in registers 4 onward,
 * results come back in register 2, and register 29 addresses a stack frame that holds saved
 * registers 16–22 and the return register 31. Both routines use the same layout for the object
 * passed in register 4: the word at +0 is handed to sub_0045D3A8 to get an entry count, and the
 * word at +4 points to a table of that many 4-byte slots. sub_00440068 reads a header and a body
 * through call entries of its second argument, stores a buffer at +0, gets a slot table at +4 and
 * fills each slot. sub_0043FF00 walks the same slots, releases what each holds and zeroes it. It
 * then passes both words to sub_00412CE0 with the same base-minus-23344 value that sub_00440068
 * gives sub_00412C50.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tears down the object whose address arrives in register 4. Bit 0 of register 5 decides
    /// whether the object itself is passed to sub_003C0480 at the end.
    /// </summary>
    public static void sub_0043FF00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x43FF00, ctx, ram)) return;
        // Opens a 128-byte frame. Registers 16–22 are saved as 128-bit values at offsets 16–112
        // and the return register at 0, and the exit restores each from the same slot.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // Register 17 is the loop index, starting at 0. Adding register 0, which reads as zero, is
        // a plain copy or clear.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // Registers 18 and 22 keep the object pointer and the flags word, because the calls below
        // overwrite argument registers 4 and 5.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // Register 21 holds a base; base plus -23344 is the first argument given to sub_00412CE0
        // on every release path here.
        ctx->SetS32(21, 5832704);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address just past that call. That is
        // the value a callee saves and later hands to OnReturn, as this routine does with its own.
        ctx->SetU64(31, 0x43FF3Cu);
        // The word at object+0 goes to sub_0045D3A8, and its result is kept in register 19 as the
        // slot count.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
        sub_0045D3A8(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // A count of 0 or below skips the loop. The slot table and the +0 word are still passed to
        // sub_00412CE0 and zeroed below.
        bool isEmpty = ctx->GetS64(19) <= 0;
        // Register 20 is the current slot's byte offset, kept at index*4 in step with register 17;
        // for index 3 it is 12.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            bool moreEntries;
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43FF54u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_00453078 gets the object and the index. A zero result sends the slot down
                // the path that only passes the slot's word to sub_00412CE0.
                sub_00453078(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                // This is computed before the branch because both paths need the slot address,
                // table base plus index*4.
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                if (!notFound)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    // Register 16 holds the slot's word, the record to release. A zero word needs
                    // nothing beyond reloading the table base.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u)));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        // Register 2 gets the table base again so the shared tail can clear the
                        // slot.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    }
                    else
                    {
                        // The record's +0 word points to another object. When that word is zero,
                        // only the record's +4 word is cleared.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), 0u);
                        }
                        else
                        {
                            // If that object's +4 word is non-zero, sub_0040DFA0 gets that word,
                            // the object pointer (still in register 5) and 1. Otherwise the
                            // object's 16-bit count is decremented.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x43FF90u);
                                ctx->SetS32(6, (int)(1));
                                sub_0040DFA0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), 0u);
                            }
                            else
                            {
                                // The count at +12 is decremented and read back sign-extended. A
                                // count of 1 becomes 0 and leads to the indirect call, while 0
                                // wraps to -1 and does not.
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 12u), (ushort)ctx->GetU32(2));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u)));
                                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), 0u);
                                }
                                else
                                {
                                    // At zero, the object's first word points to a table. Its +12
                                    // word is the call target, and its signed 16-bit +8 value is
                                    // added to the object pointer to form the first argument; an
                                    // offset of -4 on object 0x1000 passes 0x0FFC.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                                    var releaseTarget = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x43FFC4u);
                                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), 0u);
                                }
                            }
                        }
                        // Every non-empty record has had its +4 word cleared by one of the
                        // branches above. Its +8 word is cleared here, and then the record goes to
                        // sub_003C0480.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x43FFD4u);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), 0u);
                        sub_003C0480(ctx, ram);
                        // The table base is reloaded because the call overwrote register 2.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    // This path passes the base-minus-23344 value and the slot's word to
                    // sub_00412CE0 instead of releasing through the record.
                    ctx->SetS32(4, (ctx->GetS32(21) + -23344));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetU64(31, 0x43FFF0u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u)));
                    sub_00412CE0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                }
                ctx->SetS32(17, (ctx->GetS32(17) + 1));
                // The comparison is signed and made after the increment, so a count of 3 runs the
                // body for indices 0, 1 and 2.
                ctx->SetU64(3, (ctx->GetS64(17) < ctx->GetS64(19) ? 1UL : 0UL));
                ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(2)));
                // The slot just handled is zeroed on every path, using the offset from before
                // register 20 advances.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0u), 0u);
                moreEntries = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(20, (ctx->GetS32(20) + 4));
            }
            while (moreEntries);
        }
        // The slot table goes to sub_00412CE0 first and the +0 word second, and each word is
        // zeroed right after its call.
        ctx->SetS32(16, (ctx->GetS32(21) + -23344));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
        ctx->SetU64(31, 0x44001Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), 0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x44002Cu);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
        sub_00412CE0(ctx, ram);
        // The object itself goes to sub_003C0480 only when bit 0 of the original second argument
        // is set. By then its +0 and +4 words are already zero.
        ctx->SetU64(2, ctx->GetU64(22) & 1);
        bool keepSelf = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 0u), 0u);
        if (!keepSelf)
        {
            ctx->SetU64(31, 0x440040u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers from the entry offsets, releases the frame and hands the saved return
        // address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the object in register 4 from the source in register 5. The source's +40 word points
    /// to a table of pairs: a signed 16-bit value added to the source pointer as first argument,
    /// then a call target four bytes later (pairs at +24/+28, +40/+44 and +48/+52).
    /// </summary>
    public static void sub_00440068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x440068, ctx, ram)) return;
        // The 176-byte frame keeps a 24-byte buffer at offset 0, word locals at 32, 36, 40 and 44,
        // the return address at 48 and registers 16–22 from 64 upward.
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(17));
        ctx->SetS32(16, 5832704);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(21));
        // Register 22 keeps the unadjusted base because register 16 is reused inside the loop,
        // where base minus 23344 is recomputed from register 22.
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU64(31));
        ctx->SetS32(16, (ctx->GetS32(16) + -23344));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u)));
        var sizeTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x4400B4u);
        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(sizeTarget, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
        // The +48/+52 call's result stays in register 20, to be added later to the word at sp+36.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The first +24/+28 call gets the stack buffer as destination and 24 as its size.
        ctx->SetS32(6, (int)24);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
        var headerReadTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x4400D4u);
        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(headerReadTarget, ctx, ram);
        ctx->SetU64(31, 0x4400DCu);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_0045CB30 gets the stack buffer. Its result, held in register 17, is the size
        // requested from sub_00412C50, with 8 as the third argument.
        sub_0045CB30(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4400F0u);
        ctx->SetS32(6, (int)8);
        sub_00412C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, (int)24);
        ctx->SetU64(31, 0x440104u);
        // The new buffer is stored at object+0 before sub_00463750 receives it together with the
        // stack buffer and 24.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 0u), ctx->GetU32(2));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
        // The second +24/+28 call writes starting 24 bytes into the object+0 buffer and asks for
        // the size minus 24; a size of 100 requests 76 bytes.
        ctx->SetS32(6, (ctx->GetS32(17) + -24));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
        ctx->SetS32(5, (ctx->GetS32(5) + 24));
        var bodyReadTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x440124u);
        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(bodyReadTarget, ctx, ram);
        ctx->SetU64(31, 0x44012Cu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
        // The object+0 buffer then goes to sub_0045D3A8, and its result replaces register 17 as
        // the slot count.
        sub_0045D3A8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // count*4 bytes are requested for the slot table. Shifting up and down by 32 clears the
        // upper half of register 5, so 5 slots ask for 20 bytes.
        ctx->SetS32(5, (int)(ctx->GetU32(17) << 2));
        ctx->SetS32(6, (int)(8));
        ctx->SetU64(5, (ctx->GetU64(5) << 32));
        ctx->SetU64(31, 0x440148u);
        ctx->SetU64(5, (ctx->GetU64(5) >> 32));
        sub_00412C50(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), ctx->GetU32(2));
        bool isEmpty = ctx->GetS64(17) <= 0;
        // The index lives at sp+32 rather than in a register because its address is passed to
        // sub_004641F0. It is reread from memory after each call.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), 0u);
        if (!isEmpty)
        {
            // Register 21 holds a second base; plus 19192, it is the second argument of
            // sub_0047DE90.
            ctx->SetS32(21, 5242880);
            bool moreEntries;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, (ctx->GetS32(29) + 32));
                ctx->SetS32(7, (ctx->GetS32(29) + 36));
                ctx->SetU64(31, 0x440170u);
                ctx->SetS32(8, (ctx->GetS32(29) + 40));
                // sub_004641F0 gets object+0, zero and the addresses of sp+32, sp+36 and sp+40,
                // and the word at sp+40 is read right after it returns.
                sub_004641F0(ctx, ram);
                bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                bool entryFilled = false;
                if (!lookupFailed)
                {
                    // A zero result, or -1 at sp+40, leaves this slot to be zeroed by the path
                    // below.
                    ctx->SetS32(2, (int)-1);
                    bool isInvalid = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!isInvalid)
                    {
                        // The sp+40 word is the size requested from sub_00412C50, and the buffer
                        // it returns is stored in the current slot.
                        ctx->SetS32(4, (ctx->GetS32(22) + -23344));
                        ctx->SetU64(31, 0x440190u);
                        ctx->SetS32(6, (int)8);
                        sub_00412C50(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), ctx->GetU32(2));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(7) + 40u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 44u)));
                        // The +40/+44 entry is called with the +48/+52 result plus the sp+36 word
                        // as its second argument.
                        ctx->SetS32(5, (ctx->GetS32(20) + ctx->GetS32(5)));
                        var seekTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x4401C4u);
                        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(seekTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 24u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 28u)));
                        // The +24/+28 entry then reads into the slot's buffer, with the sp+40 word
                        // as the size.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
                        var entryReadTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x4401F0u);
                        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(entryReadTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)));
                        ctx->SetS32(6, (ctx->GetS32(29) + 44));
                        // The index is stored at sp+44, and that address goes to sub_004641F0 with
                        // zero in registers 5, 7 and 8. Its result is kept in register 16.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 44u), ctx->GetU32(3));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x440210u);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004641F0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x44021Cu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_0047CA6C's result is used as a length. A length under 4 counts as no
                        // match, and sub_0047DE90 is not called.
                        sub_0047CA6C(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetS64(4) < 4 ? 1UL : 0UL));
                        bool tooShort = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!tooShort)
                        {
                            ctx->SetS32(4, (ctx->GetS32(4) + -4));
                            ctx->SetS32(5, (ctx->GetS32(21) + 19192));
                            ctx->SetU64(31, 0x44023Cu);
                            // Otherwise sub_0047DE90 gets the address length-4 bytes past the
                            // register 16 result, so a length of 10 points at offset 6. A return
                            // of 0 sets register 2 to 1, which counts as a match.
                            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                            sub_0047DE90(ctx, ram);
                            ctx->SetU64(2, (ctx->GetU64(2) < 1 ? 1UL : 0UL));
                        }
                        bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                        // The index is loaded into register 5 before the branch, as sub_004402B8's
                        // second argument.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        if (!noMatch)
                        {
                            ctx->SetU64(31, 0x440250u);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            // On a match, sub_004402B8 is called with the object and the index,
                            // and its result replaces the buffer just stored in the slot.
                            sub_004402B8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), ctx->GetU32(2));
                        }
                        entryFilled = true;
                    }
                }
                // A failed lookup or a -1 value stores zero in the slot.
                if (!entryFilled)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0u), ctx->GetU32(0));
                }
                // The index is incremented and compared signed against the count, and the new
                // value is written back to sp+32 on every pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                ctx->SetU64(3, (ctx->GetS64(2) < ctx->GetS64(17) ? 1UL : 0UL));
                moreEntries = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetU32(2));
            }
            while (moreEntries);
        }
        // Restores registers from the entry offsets, releases the 176-byte frame and passes the
        // saved return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
