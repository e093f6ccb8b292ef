/*
 * Manages a fixed table of 49 twelve-byte entries at 5308416+4896, and calls through small
 * descriptor records. Each table entry holds a key word at +0, a tag at +4 and a value or buffer
 * pointer at +8. sub_0027BE78 finds the first entry with a given tag whose key matches, and the
 * getters and setters around it use that search only while the word at 4784128+10556 is nonzero.
 * sub_0027BC98 releases every entry tagged 115 and then clears that word, so later lookups return
 * 0 without searching. The last three methods read a function address and an adjusted first
 * argument from a record passed in r4, then jump to that address. Every method saves r31 and any
 * r16–r21 it uses in a frame below r29, restores them before OnReturn, and skips its whole body
 * when CheckEntry returns true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func_0027BC98 @ 0x0027BC98
    public static unsafe void sub_0027BC98(CpuContext* ctx, byte* ram)
    {
        // Walks all 49 entries and releases those tagged 115. An entry with a nonzero pointer at
        // +8 gets two calls and has +8 and +4 cleared. An entry with a zero pointer only has its
        // tag cleared.
        if (RuntimeDispatcher.CheckEntry(0x0027BC98u, ctx, ram)) return;
        // The 64-byte frame holds r16, r17 and r18 as full 128-bit values at +48, +32 and +16, and
        // r31 at +0. They are restored in the same slots before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-64))));
        ctx->SetS32(2, unchecked((int)(5308416)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // r16 is the walking entry address. r17 = r16 + 588 is the end bound, and 588 / 12 = 49
        // entries.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + unchecked((int)(4896))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetS32(17, (int)(ctx->GetS32(16) + unchecked((int)(588))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(18, unchecked((int)(115)));
        // The first entry's tag is loaded before the loop and each later one at the bottom of the
        // loop, so r2 always holds the current entry's tag when the test runs.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        while (true)
        {
            // Entries whose tag is not 115 are skipped without any write.
            bool __cond = !(ctx->GetU64(2) == ctx->GetU64(18));
            if (__cond)
            {
                ctx->SetS32(16, (int)(ctx->GetS32(16) + unchecked((int)(unchecked((int)((int)(12)))))));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                // A zero pointer at +8 means nothing needs releasing, so only the tag word is
                // zeroed.
                bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                if (__cond2)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)(ctx->GetU32(0)));
                }
                else
                {
                    ctx->SetU64(31, unchecked((ulong)((int)(2604252))));
                    // The r2 result of sub_003BD250 becomes the r4 argument of sub_003BFF60,
                    // paired with the entry's +8 pointer in r5.
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                    ctx->SetU64(31, unchecked((ulong)((int)(2604264))));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    // Clearing both words means sub_0027BE78 can no longer match this entry under
                    // tag 115.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)(ctx->GetU32(0)));
                }
                ctx->SetS32(16, (int)(ctx->GetS32(16) + unchecked((int)(unchecked((int)((int)(12)))))));
            }
            // This is a signed 64-bit compare. The loop stops once r16 reaches r17, after the
            // entry at offset 576 (48 × 12).
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0)));
            bool __cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            if (__cond3) break;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        }
        // r2 is set to the flag's base here and is not touched by the restores, so the clear below
        // still uses it.
        ctx->SetS32(2, unchecked((int)(4784128)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // Zeroing the word at 4784128+10556 makes the four accessors return 0 without searching.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 10556), (uint)(ctx->GetU32(0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(64))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BD20 @ 0x0027BD20
    public static unsafe void sub_0027BD20(CpuContext* ctx, byte* ram)
    {
        // Returns the +8 word of the tag-105 entry whose key matches r4. It returns 0 when the
        // flag word is zero or no entry matches, so a stored zero looks the same as a miss.
        if (RuntimeDispatcher.CheckEntry(0x0027BD20u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)(4784128)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-16))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10556))));
        bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
        // r31 must be saved because the call to sub_0027BE78 overwrites it.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        bool __found = false;
        if (!__cond)
        {
            ctx->SetU64(31, unchecked((ulong)((int)(2604348))));
            // r4 reaches the search unchanged as the key, and r5 carries the tag.
            ctx->SetS32(5, unchecked((int)(105)));
            sub_0027BE78(ctx, ram);
            bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!__cond2)
            {
                // On a hit r2 is the entry address, and it is replaced by the value stored at +8.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                __found = true;
            }
        }
        if (!__found)
        {
            // Adding r0 to itself yields 0, the miss result.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BD60 @ 0x0027BD60
    public static unsafe void sub_0027BD60(CpuContext* ctx, byte* ram)
    {
        // Same lookup as sub_0027BD20, but for tag 115, the tag that sub_0027BC98 releases.
        if (RuntimeDispatcher.CheckEntry(0x0027BD60u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)(4784128)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-16))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10556))));
        bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        bool __found = false;
        if (!__cond)
        {
            ctx->SetU64(31, unchecked((ulong)((int)(2604412))));
            // The tag value is the only difference from sub_0027BD20.
            ctx->SetS32(5, unchecked((int)(115)));
            sub_0027BE78(ctx, ram);
            bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!__cond2)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                __found = true;
            }
        }
        if (!__found)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BD98 @ 0x0027BD98
    public static unsafe void sub_0027BD98(CpuContext* ctx, byte* ram)
    {
        // Stores the caller's r5 into +8 of the tag-105 entry matching key r4. It returns 1 on a
        // hit. It returns 0 with the table untouched when the flag word is zero or no entry
        // matches.
        if (RuntimeDispatcher.CheckEntry(0x0027BD98u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-32))));
        ctx->SetS32(2, unchecked((int)(4784128)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10556))));
        // r5 is copied into r16 first because r5 is then overwritten with the tag. r16 keeps the
        // value across the call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        bool __cond = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        bool __found = false;
        if (!__cond)
        {
            ctx->SetU64(31, unchecked((ulong)((int)(2604476))));
            ctx->SetS32(5, unchecked((int)(105)));
            sub_0027BE78(ctx, ram);
            bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!__cond2)
            {
                // Only the +8 word is written. The key and tag stay, so the same key finds this
                // entry again.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), (uint)(ctx->GetU32(16)));
                __found = true;
            }
        }
        if (__found)
        {
            ctx->SetS32(2, unchecked((int)(1)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // r16 is restored from the frame after its saved copy of r5 has been used.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BDE0 @ 0x0027BDE0
    public static unsafe void sub_0027BDE0(CpuContext* ctx, byte* ram)
    {
        // For the tag-115 entry matching key r4, copies data from the caller's r5 into the buffer
        // that +8 points to, then calls sub_003DFCA0 just past the copied part. Returns 1 on a
        // hit, 0 otherwise.
        if (RuntimeDispatcher.CheckEntry(0x0027BDE0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-64))));
        ctx->SetS32(2, unchecked((int)(4784128)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10556))));
        // r18 keeps the caller's r5 because the search and three later calls overwrite r4–r6.
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        bool __cond = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        bool __found = false;
        if (!__cond)
        {
            ctx->SetU64(31, unchecked((ulong)((int)(2604556))));
            ctx->SetS32(5, unchecked((int)(115)));
            sub_0027BE78(ctx, ram);
            // r17 holds the found entry so its +8 buffer pointer can be reread after each call.
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            bool __cond2 = !(ctx->GetU64(17) == ctx->GetU64(0));
            // r4 gets the source here, before the branch. It is used only as the argument to
            // sub_003DFC40 on a hit.
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            if (__cond2)
            {
                __found = true;
            }
        }
        if (!__found)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, unchecked((ulong)((int)(2604584))));
            // 63 is the count used unless sub_003DFC40 returns something below 64.
            ctx->SetS32(16, unchecked((int)(63)));
            sub_003DFC40(ctx, ram);
            // This is a signed test. A result of 10 gives a count of 10, a result of 200 leaves
            // 63, and a negative result passes through as the count.
            ctx->SetU64(3, (ulong)((ctx->GetS64(2) < unchecked(64) ? 1 : 0)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
            if (ctx->GetU64(3) != 0L) { ctx->SetU64(16, ctx->GetU64(2)); }
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, unchecked((ulong)((int)(2604608))));
            // sub_003DFCD0 receives the buffer in r4, the source in r5 and the count in r6.
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DFCD0(ctx, ram);
            // The buffer pointer is read again because the previous call overwrote r4.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
            // The offset is count × 2. A count of 10 calls sub_003DFCA0 at buffer+20, and a count
            // of 63 calls it at buffer+126.
            ctx->SetS32(16, ctx->GetS32(16) << 1);
            ctx->SetS32(5, unchecked((int)(4980736)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
            ctx->SetU64(31, unchecked((ulong)((int)(2604632))));
            // r5 = 4980736 − 1656 is the second argument to sub_003DFCA0.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + unchecked((int)(unchecked((int)(-1656))))));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(2, unchecked((int)(1)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(64))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BE78 @ 0x0027BE78
    public static unsafe void sub_0027BE78(CpuContext* ctx, byte* ram)
    {
        // Searches the 49 entries in order for the first one whose +4 tag equals r5 and whose key
        // matches r4. Returns that entry's address in r2, or 0.
        if (RuntimeDispatcher.CheckEntry(0x0027BE78u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-112))));
        ctx->SetS32(2, unchecked((int)(5308416)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetS32(3, (int)(ctx->GetS32(2) + unchecked((int)(4896))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        // r17 is the match flag and starts at 0. r18 keeps the tag and r19 the key, because the
        // compare call overwrites r4 and r5.
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        // r20 holds the constant 1 that is copied into r17 on a match.
        ctx->SetS32(20, unchecked((int)(1)));
        // All six registers r16–r21 are saved, which is why the frame is 112 bytes.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetS32(21, (int)(ctx->GetS32(3) + unchecked((int)(588))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        bool __found = false;
        while (true)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
            // Only entries with an equal tag are compared. Others go straight to the advance step.
            bool __cond = ctx->GetU64(2) == ctx->GetU64(18);
            if (__cond)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                ctx->SetU64(31, unchecked((ulong)((int)(2604752))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                // sub_0047C808 gets the entry's +0 word in r4 and the key in r5. A zero return
                // counts as a match.
                sub_0047C808(ctx, ram);
                bool __cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (!__cond2)
                {
                    ctx->SetU64(17, ctx->GetU64(20));
                }
            }
            bool __cond3 = !(ctx->GetU64(17) == ctx->GetU64(0));
            // r2 is zeroed before the exit test. The real result is chosen after the loop from r17
            // and r16.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (__cond3)
            {
                __found = true;
                break;
            }
            // r3 is the next entry address. The loop stops when it reaches r21, leaving r16 on the
            // last entry checked.
            ctx->SetS32(3, (int)(ctx->GetS32(16) + unchecked((int)(unchecked((int)((int)(12)))))));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0)));
            bool __cond4 = ctx->GetU64(2) == ctx->GetU64(0);
            if (__cond4) break;
            ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        }
        if (!__found)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // If the flag was set, r2 becomes the matched entry address, otherwise it stays 0. The
        // first match wins, so later entries with the same tag and key are never found.
        if (ctx->GetU64(17) != 0L) { ctx->SetU64(2, ctx->GetU64(16)); }
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(112))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BF18 @ 0x0027BF18
    public static unsafe void sub_0027BF18(CpuContext* ctx, byte* ram)
    {
        // Calls a target described by the record at r4: int16 at +0, int16 index at +2, word at
        // +4, base pointer at +8. The target is called with r4 = base plus adjustments, and r5
        // passes through unchanged.
        if (RuntimeDispatcher.CheckEntry(0x0027BF18u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-32))));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // r31 sits at sp+16 so that sp+0..7 stays free as scratch for the 8-byte slot copy.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(7, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2))))));
        // A negative index selects the direct path. The function address is the +4 word and the
        // only adjustment is the +0 halfword.
        bool __cond = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8))));
        if (!__cond)
        {
            // For a nonnegative index, base + the int16 at +4 locates a table pointer. The 8 bytes
            // read span table+8·index−8 up to one byte below table+8·index. Index 1 reads table+0,
            // and index 3 reads table+16.
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4))))));
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The Left/Right pairs move those 8 bytes regardless of alignment, so the slot's
            // halves can then be read separately from the stack.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-1))))); Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            // The slot's upper word is the function address. Its low halfword at sp+0 is added to
            // the adjustment below.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4))));
        }
        bool __cond10 = ctx->GetS64(7) < 0L;
        // r4 is reused here since the table pointer is no longer needed.
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))))));
        if (!__cond10)
        {
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))))));
            // If +0 holds 4 and the slot halfword is 8, r2 = 12 and the call receives base+12.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // The target is copied out of r3 before the call.
        uint tmp12 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)((int)(2604928))));
        // This becomes the final first argument: base plus the summed adjustment.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(tmp12, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027BF90 @ 0x0027BF90
    public static unsafe void sub_0027BF90(CpuContext* ctx, byte* ram)
    {
        // Same dispatch as sub_0027BF18, but the record is kept in r7–r9. That leaves both r5 and
        // r6 as the caller passed them to the target.
        if (RuntimeDispatcher.CheckEntry(0x0027BF90u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-32))));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // r8 is the index here and r9 is the base, in place of r7 and r8.
        ctx->SetS32(8, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 2))))));
        bool __cond = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8))));
        if (!__cond)
        {
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 4))))));
            ctx->SetS32(3, ctx->GetS32(8) << 3);
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-1))))); Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4))));
        }
        bool __cond14 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7)))))));
        if (!__cond14)
        {
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint tmp16 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)((int)(2605048))));
        // The base is taken from r9, matching the shifted register use.
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(tmp16, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // func_0027C008 @ 0x0027C008
    public static unsafe void sub_0027C008(CpuContext* ctx, byte* ram)
    {
        // Same dispatch and register use as sub_0027BF18. Only the link value in r31 differs, and
        // r5 is the only argument passed through unchanged.
        if (RuntimeDispatcher.CheckEntry(0x0027C008u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(-32))));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(7, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2))))));
        bool __cond = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8))));
        if (!__cond)
        {
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4))))));
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-1))))); Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + unchecked((uint)((int)(-8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4))));
        }
        bool __cond18 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))))));
        if (!__cond18)
        {
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // As in the other two dispatchers, the address is captured before the call, and r31 is
        // restored from sp+16 afterwards.
        uint tmp20 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)((int)(2605168))));
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(tmp20, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
