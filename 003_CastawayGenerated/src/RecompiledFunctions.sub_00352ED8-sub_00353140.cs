/*
 * Two guest routines that run on an emulated MIPS register file (ctx) and a flat guest memory
 * image (ram). Register 29 is the stack pointer, 31 the return address, 4–7 carry arguments and 2
 * carries results, and registers 16–20 are saved on entry and reloaded before return. sub_00352ED8
 * picks a 36-byte record from an array by a clamped index, records it in an object and passes its
 * fields to several helpers, then may fill the object's words at +240, +260 and +268. sub_00353140
 * releases what the object's word at +164 points to, clears that link and adjusts flag bits at
 * +76. Each routine ends by handing register 31 to RuntimeDispatcher.OnReturn, so every call site
 * loads register 31 first.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 is the object (kept in 18), register 5 is forwarded to sub_00455140
    /// through register 2, register 6 is the record index (kept in 16), and register 7 is a flag
    /// (kept in 20). Register 0 is treated as the constant zero, so "x + reg0" is a plain register
    /// copy.
    /// </summary>
    public static void sub_00352ED8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry, the whole body is skipped, including the frame
        // setup, so nothing below runs and no stack space is claimed.
        if (RuntimeDispatcher.CheckEntry(0x0035_2ED8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xFFFF_FF70));
        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Adding 0xFFFFFF70 drops the stack pointer by 144. Saved registers 16–20 go to fixed
        // slots from +64 to +128 that the epilogue reads back, so the slot offsets must stay
        // paired.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
        // The return address is spilled because every helper call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // A zero word at the object's +0 skips straight to the epilogue with no field of the
        // object written.
        bool headEmpty = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(20, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        if (!headEmpty)
        {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            // The word at +4 must also be non-zero. Together with the word at +0, it becomes the
            // first two arguments to sub_00455140.
            if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3485472ul);
                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // Called with register 4 = word at +0, register 5 = word at +4 and register 6 =
                // the caller's second argument. Its register 2 result is kept in register 3 as the
                // holder whose first word points at the record array.
                sub_00455140(ctx, ram);
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // A zero holder skips the record update, and register 2 takes the word at +240 for
                // the test further down.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 240u));
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    // The array's element count sits in the word just before the array data. A
                    // zero array pointer counts as zero elements.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    else
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) - 4u));
                    // The signed compare treats a count of zero or less as empty and falls back to
                    // the word at +240.
                    if (!((*ctx).GetS64(2) > 0L))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 240u));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        // The old record pointer from +108 is moved to +112 before +108 is
                        // overwritten. The holder is stored at +104 so the count can be read again
                        // through it.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 104u, (*ctx).GetU32(3));
                        bool indexNegative = (*ctx).GetS64(16) < 0L;
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 112u, (*ctx).GetU32(2));
                        // Index clamp: a negative index becomes 0, and an index above count-1
                        // becomes count-1. For example, with a count of 4, index 7 becomes 3,
                        // index -1 becomes 0 and index 2 stays 2. The count is known to be
                        // positive here, so count-1 is never negative.
                        if (!indexNegative)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            else
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) - 4u));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) - 1);
                            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(16) ? 1 : 0));
                            bool indexInRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // The upper clamp re-reads the count through the holder saved at +104,
                            // because registers 2 and 3 were reused.
                            if (!indexInRange)
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 104u));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                else
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) - 4u));
                                (*ctx).SetS32(6, (*ctx).GetS32(2) - 1);
                            }
                        }
                        else
                        {
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                        (*ctx).SetS32(3, 36);
                        // The clamped index is stored at +116 before it is scaled.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 116u, (*ctx).GetU32(6));
                        // The records are 36 bytes apart. LO and HI are filled the way a MULT
                        // leaves them, and only the low 32 bits form the offset. For example,
                        // index 2 gives 72, so the record pointer stored at +108 is the array
                        // start plus 72.
                        long product = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(3);
                        (*ctx).LO = (ulong)(int)product;
                        (*ctx).HI = (ulong)(int)(product >> 32);
                        (*ctx).SetS32(3, (int)product);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 104u));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 80u));
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        (*ctx).SetS32(17, (*ctx).GetS32(18) + 120);
                        // The previous word at +80 is copied to +120. Registers 17 and 19 both
                        // keep the address object+120 across the calls below.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 120u, (*ctx).GetU32(6));
                        (*ctx).SetU64(19, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        // The selected record pointer lives at +108. It is re-read from there
                        // after each helper call because registers 2–7 are not preserved across
                        // calls.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 108u, (*ctx).GetU32(2));
                        (*ctx).SetU64(31, 3485644ul);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        // The record's word at +12 goes to sub_00353380, and its word at +8 goes
                        // to sub_00356840, each with the object as the first argument.
                        sub_00353380(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3485660ul);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                        sub_00356840(ctx, ram);
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        (*ctx).SetU64(31, 3485676ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        // sub_001E3138 is called with register 4 = stack+16 and register 5 =
                        // object+120. The record's word at +16 is then added to the first word at
                        // stack+16.
                        sub_001E3138(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                        (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetU64(31, 3485704ul);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(2));
                        // A second sub_001E3138 call with register 4 = stack and register 5 =
                        // stack+16. The first word it leaves at stack+0 is stored at +168.
                        sub_001E3138(ctx, ram);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 168u, (*ctx).GetU32(3));
                        (*ctx).SetU64(31, 3485728ul);
                        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u));
                        // Floating-point register 12 gets the raw bits of the record's word at +24
                        // as the argument alongside the object.
                        sub_003569C0(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3485744ul);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u));
                        // The record's words at +28 and +32 go to sub_003569C8 and sub_003534B8,
                        // each paired with the object.
                        sub_003569C8(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 108u));
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3485760ul);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 32u));
                        sub_003534B8(ctx, ram);
                        // Bit 0 of the flags at +76 follows the fourth argument. A non-zero
                        // argument ORs in 1, and a zero argument ANDs with -2, which clears only
                        // bit 0. For example, flags 6 become 7 or stay 6.
                        bool flagClear = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 76u));
                        if (!flagClear)
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(2) | 1ul);
                        }
                        else
                        {
                            (*ctx).SetS32(3, -2);
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                        }
                        bool flagStillClear = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 76u, (*ctx).GetU32(2));
                        // The same flag, tested again because register state may have changed,
                        // decides whether sub_003549D0 runs on the object with 1.0f in
                        // floating-point register 12.
                        if (!flagStillClear)
                        {
                            (*ctx).SetS32(1, 1065353216); // 1.0f
                            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                            (*ctx).SetU64(31, 3485808ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            sub_003549D0(ctx, ram);
                        }
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3485820ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // sub_001E3138 writes to the stack from object+120, which holds the old
                        // +80 value. That stack area is then passed as the second argument to
                        // sub_003535C8.
                        sub_001E3138(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3485832ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_003535C8(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 240u));
                    }
                }
                // On every path that reaches here, register 2 holds the word at +240. Only a zero
                // value leads to the block that computes and stores one.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 260u));
                }
                else
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                    (*ctx).SetU64(31, 3485856ul);
                    (*ctx).SetS32(5, (*ctx).GetS32(18) + 80);
                    // sub_001E3138 is called from object+80 into stack+32. Its first word is then
                    // raised by 3600, and a second call from stack+32 into the stack produces the
                    // word stored at +240.
                    sub_001E3138(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 3600);
                    (*ctx).SetU64(31, 3485880ul);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(3));
                    sub_001E3138(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 240u, (*ctx).GetU32(3));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 260u));
                }
                // A zero word at +260 forces the creation path. Otherwise, that path runs only
                // when the word at +268 is zero.
                bool handleMissing = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, 5308416);
                bool needsHandle = true;
                if (!handleMissing)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 268u));
                    needsHandle = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
                    if (needsHandle)
                        (*ctx).SetS32(4, 5308416);
                }
                // sub_0034A748 gets a constant address formed from two immediates. Its result
                // overwrites +260 even when it is zero, so a failed attempt clears the word.
                if (needsHandle)
                {
                    (*ctx).SetU64(31, 3485924ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
                    sub_0034A748(ctx, ram);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    bool created = (*ctx).GetU64(16) != (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 260u, (*ctx).GetU32(16));
                    // Only a non-zero result fills +268. The word at +80 is copied to the stack,
                    // the result's word at +8 is added to its first word, and the second
                    // sub_001E3138 call leaves the value at stack+0.
                    if (created)
                    {
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                        (*ctx).SetU64(31, 3485948ul);
                        (*ctx).SetS32(5, (*ctx).GetS32(18) + 80);
                        sub_001E3138(ctx, ram);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetU64(31, 3485976ul);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(2));
                        sub_001E3138(ctx, ram);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 268u, (*ctx).GetU32(3));
                    }
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // The reloads above undo the entry spills, and adding 144 releases the frame. OnReturn
        // receives the reloaded caller return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Argument register 4 is the object, kept in register 17 for the whole routine. The routine
    /// sets flag value 4 at +76, tears down the attachment at +164 if there is one, then clears
    /// flag values 8 and 16 and calls sub_003527F8 on the object.
    /// </summary>
    public static void sub_00353140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035_3140u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xFFFF_FFD0));
        // The frame is 48 bytes: registers 17 and 16 go to +16 and +32, and the return address
        // goes to +0.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 164u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 4ul);
        bool noAttachment = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // Flag value 4 is written back before any teardown runs, so it is set even when there is
        // no attachment.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 76u, (*ctx).GetU32(2));
        if (!noAttachment)
        {
            // Clearing +160 happens only when +164 is non-zero.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 160u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 76u));
            // The attachment's words at +76, +64, +72 and +148 each go through sub_004525B8 and
            // are then zeroed, so a non-zero slot is released once and left empty.
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3486080ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 64u));
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3486104ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3486128ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140u));
            // The slot at +140 holds an object whose word at +20 points to a table. The table
            // gives a signed 16-bit adjustment at +80 and a call target at +84. The target is
            // called with register 4 = object plus adjustment; for example, an adjustment of -8
            // passes the object address minus 8.
            if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 20u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 80u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 84u));
                uint target = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 3486164ul);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
            // The slot at +144 is examined only when +148 was empty. In that case, sub_0040DE70
            // gets a constant address, the +144 value and 1, and the slot is then zeroed.
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3486188ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 148u, (*ctx).GetU32(0));
            }
            else
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
                bool noExtra = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                (*ctx).SetS32(6, 1);
                if (!noExtra)
                {
                    (*ctx).SetS32(4, 5767168);
                    (*ctx).SetU64(31, 3486220ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
                    sub_0040DE70(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 144u, (*ctx).GetU32(0));
                }
            }
            (*ctx).SetU64(31, 3486232ul);
            // The register 2 result of sub_003BD250 becomes the first argument to sub_003BFF60,
            // with the attachment as the second.
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3486244ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            // The object's link at +164 is cleared after the attachment has been handed off.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 164u, (*ctx).GetU32(0));
            (*ctx).SetU64(31, 3486256ul);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0011D480(ctx, ram);
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1800u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 32u));
            // The global at 4849664+1800 leads to a word at +32. When that word is non-zero, zero
            // is written at its address plus 131072|32768 (163840) plus 30368, which is 194208 in
            // total.
            bool noOwner = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 131072);
            if (!noOwner)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 32768ul);
                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 30368u, (*ctx).GetU32(0));
            }
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
        (*ctx).SetS32(3, -9);
        (*ctx).SetS32(5, -17);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
        (*ctx).SetU64(31, 3486320ul);
        // Flag values 8 and 16 are cleared by masks -9 and -17. For example, flags 25 become 29
        // after the earlier OR with 4, and then 21 and 5 after the two masks.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 76u, (*ctx).GetU32(2));
        sub_003527F8(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // The saved registers and return address are reloaded and the 48-byte frame is released
        // before the dispatcher resumes the caller.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
