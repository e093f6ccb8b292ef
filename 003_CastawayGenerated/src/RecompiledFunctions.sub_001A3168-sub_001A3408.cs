/*
 * Four routines work on guest memory through the CpuContext registers and ram. Each takes
 * arguments in a0 and a1, returns in v0, and saves the s registers and ra it uses in a stack frame
 * that it restores before ra goes to RuntimeDispatcher.OnReturn. sub_001A3168 hands out the next
 * 4-byte slot of a table held by the object at a0. sub_001A3218 finds or creates an entry for a
 * key in a container at a0+28 and returns the entry's offset-4 word. sub_001A3350 walks a circular
 * list reached from a fixed address. sub_001A3408 initialises an object; its offsets 28 and 32
 * match sub_001A3218, and offset 88 matches sub_001A3350.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

    /// <summary>PC 0x001a3168</summary>
    public static void sub_001A3168(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, nothing else runs. Otherwise v0 receives a
        // pointer to a 4-byte slot. The object at a0 holds a table pointer at offset 0 and a
        // cursor at offset 4, and the table's begin and end words sit at offsets 20 and 24.
        if (RuntimeDispatcher.CheckEntry(0x001a3168, ctx, ram)) return;

        // Reserves a 32-byte frame, with s0 at sp+16 and ra at sp+0, so both survive the calls
        // below.
        ctx->SetS32(sp, ctx->GetS32(sp) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 16, ctx->GetVec(s0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(ra));
        // s0 keeps the object pointer because a0 is later reused for the cursor and for call
        // arguments.
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(zero));
        ctx->SetS32(a1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 0)));
        // A null table pointer takes the bottom branch, which returns a fixed record instead of a
        // slot.
        if (!(ctx->GetU64(a1) == ctx->GetU64(zero)))
        {
            ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(a1) + 24)));
            ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(a1) + 20)));
            ctx->SetS32(a0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 4)));
            // The slot count is (end - begin) >> 2, the span measured in 4-byte words. Example:
            // begin 0x1000 and end 0x1010 give 16 >> 2 = 4 slots.
            ctx->SetS32(v0, ctx->GetS32(v0) - ctx->GetS32(v1));
            ctx->SetS32(v0, ctx->GetS32(v0) >> 2);
            // This is an unsigned compare of the sign-extended cursor against the count. With 4
            // slots, cursors 0 to 3 take the first branch and 4 or more take the fallback.
            ctx->SetU64(v0, (ulong)((ctx->GetU64(a0) < ctx->GetU64(v0)) ? 1 : 0));
            if (!(ctx->GetU64(v0) == ctx->GetU64(zero)))
            {
                // In range, the cursor is advanced and stored back, and v0 becomes begin + old
                // cursor * 4. Example: cursor 3 yields begin+12 and stores 4.
                ctx->SetS32(v0, ctx->GetS32(a0) + 1);
                ctx->SetS32(v1, (int)ctx->GetU32(a0) << 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 4, ctx->GetU32(v0));
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(a1) + 20)));
                ctx->SetS32(v0, ctx->GetS32(v0) + ctx->GetS32(v1));
            }
            else
            {
                // Out of range, sub_001DB4F8 is called with the object. The table pointer, begin
                // and end are read again only after it returns, and the cursor is left unchanged.
                ctx->SetU64(ra, 0x001a31d4); ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero)); sub_001DB4F8(ctx, ram);
                ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 0)));
                ctx->SetS32(a0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 20)));
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 24)));
                ctx->SetS32(v0, ctx->GetS32(v0) - ctx->GetS32(a0));
                ctx->SetS32(v0, ctx->GetS32(v0) >> 2);
                // v0 = begin + (count - 1) * 4, the last slot. Example: 4 slots from 0x1000 give
                // 0x100C.
                ctx->SetS32(v0, ctx->GetS32(v0) + -1);
                ctx->SetS32(v0, (int)ctx->GetU32(v0) << 2);
                ctx->SetS32(v0, ctx->GetS32(a0) + ctx->GetS32(v0));
            }
        }
        else
        {
            // With no table, sub_001DB4F8 runs with a0 still holding the original object. The four
            // bytes at 5308416 - 104 are then set to 12, 0, 0, 0, and that address is returned.
            ctx->SetU64(ra, 0x001a318c); sub_001DB4F8(ctx, ram);
            ctx->SetS32(v0, 5308416);
            ctx->SetS32(a0, 12);
            ctx->SetS32(v1, ctx->GetS32(v0) + -104);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(v0) - 104, (byte)ctx->GetU32(a0));
            ctx->SetU64(v0, ctx->GetU64(v1) + ctx->GetU64(zero));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(v1) + 1, (byte)ctx->GetU32(zero));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(v1) + 2, (byte)ctx->GetU32(zero));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(v1) + 3, (byte)ctx->GetU32(zero));
        }
        // s0 and ra are restored from the frame before it is popped, so OnReturn receives the
        // caller's return address.
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 16));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));
        ctx->SetS32(sp, ctx->GetS32(sp) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
        return;
    }


    /// <summary>PC 0x001a3218</summary>
    public static void sub_001A3218(CpuContext* ctx, byte* ram)
    {
        // Returns in v0 the offset-4 word of the entry for key a1 in the container at a0+28, whose
        // end position comes from a0+32. When the first lookup misses, a value is built through
        // sub_003C03B0 and sub_001DB518. That value is stored into either a new entry or the one
        // the second lookup lands on.
        if (RuntimeDispatcher.CheckEntry(0x001a3218, ctx, ram)) return;

        // The 224-byte frame holds s0 to s4 at sp+144 to sp+208, ra at sp+128, the key at sp+112,
        // and scratch slots from sp+0 to sp+100.
        ctx->SetS32(sp, ctx->GetS32(sp) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 208, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 176, ctx->GetVec(s2));
        ctx->SetS32(s0, ctx->GetS32(a0) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 160, ctx->GetVec(s3));
        ctx->SetS32(s2, ctx->GetS32(sp) + 112);
        // The key is spilled to sp+112 so that its address, s2, can be passed to the lookups and
        // the key re-read after calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 112, ctx->GetU32(a1));
        ctx->SetS32(s3, ctx->GetS32(a0) + 28);
        ctx->SetU64(a0, ctx->GetU64(sp) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 192, ctx->GetVec(s1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 144, ctx->GetVec(s4));
        ctx->SetU64(a1, ctx->GetU64(s3) + ctx->GetU64(zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 128, ctx->GetU64(ra));
        // sub_001E51B8 writes a position for the key into sp+0, and sub_001E5198 writes the
        // position derived from a0+32 into sp+16. Equal first words mean no match.
        ctx->SetU64(ra, 0x001a3254); ctx->SetU64(a2, ctx->GetU64(s2) + ctx->GetU64(zero)); sub_001E51B8(ctx, ram);
        ctx->SetS32(a0, ctx->GetS32(sp) + 16);
        ctx->SetU64(ra, 0x001a3260); ctx->SetU64(a1, ctx->GetU64(s0) + ctx->GetU64(zero)); sub_001E5198(ctx, ram);
        ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 0)));
        ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 16)));
        ctx->SetS32(a0, 8);
        if (!(ctx->GetU64(v1) != ctx->GetU64(v0)))
        {
            // s4, the insert flag, is cleared before the call. sub_003C03B0 gets 8 in a0, and its
            // v0 plus the key go to sub_001DB518, whose result is kept in s1.
            ctx->SetU64(ra, 0x001a3278); ctx->SetU64(s4, ctx->GetU64(zero) + ctx->GetU64(zero)); sub_003C03B0(ctx, ram);
            ctx->SetS32(a1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 112)));
            ctx->SetU64(ra, 0x001a3284); ctx->SetU64(a0, ctx->GetU64(v0) + ctx->GetU64(zero)); sub_001DB518(ctx, ram);
            ctx->SetS32(a0, ctx->GetS32(sp) + 32);
            ctx->SetU64(s1, ctx->GetU64(v0) + ctx->GetU64(zero));
            ctx->SetU64(a1, ctx->GetU64(s3) + ctx->GetU64(zero));
            // A second lookup through sub_001E5218 writes a position to sp+32, which is compared
            // against the a0+32 position at sp+48.
            ctx->SetU64(ra, 0x001a3298); ctx->SetU64(a2, ctx->GetU64(s2) + ctx->GetU64(zero)); sub_001E5218(ctx, ram);
            ctx->SetU64(a1, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetU64(ra, 0x001a32a4); ctx->SetS32(a0, ctx->GetS32(sp) + 48); sub_001E5198(ctx, ram);
            ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 32)));
            ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 48)));
            if (ctx->GetU64(v1) == ctx->GetU64(v0))
            {
                ctx->SetS32(s4, 1);
            }
            else
            {
                // sub_001E5258 yields the entry at that position. If the key is signed-less than
                // the entry's first word, s4 is set. Example: key 5 against an entry holding 9
                // sets s4, while an entry holding 5 leaves it 0 and that entry is reused.
                ctx->SetU64(ra, 0x001a32bc); ctx->SetS32(a0, ctx->GetS32(sp) + 32); sub_001E5258(ctx, ram);
                ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 0)));
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 112)));
                ctx->SetU64(v0, (ulong)((ctx->GetS64(v0) < ctx->GetS64(v1)) ? 1 : 0));
                if (!(ctx->GetU64(v0) == ctx->GetU64(zero)))
                {
                    ctx->SetS32(s4, 1);
                }
            }
            ctx->SetS32(s0, ctx->GetS32(sp) + 64);
            if (!(ctx->GetU64(s4) == ctx->GetU64(zero)))
            {
                // For insertion, sub_001E51A8 derives sp+80 from the position at sp+32, and a
                // record {key, 0} is built at sp+96. sub_001E5268 receives the container, that
                // position and the record. Its result at sp+64 replaces sp+32, so the final store
                // lands in the added entry.
                ctx->SetS32(a0, ctx->GetS32(sp) + 80);
                ctx->SetU64(ra, 0x001a32e4); ctx->SetS32(a1, ctx->GetS32(sp) + 32); sub_001E51A8(ctx, ram);
                ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s2) + 0)));
                ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
                ctx->SetU64(a1, ctx->GetU64(s3) + ctx->GetU64(zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 100, ctx->GetU32(zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 96, ctx->GetU32(v1));
                ctx->SetS32(a2, ctx->GetS32(sp) + 80);
                ctx->SetU64(ra, 0x001a3304); ctx->SetS32(a3, ctx->GetS32(sp) + 96); sub_001E5268(ctx, ram);
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 64)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 32, ctx->GetU32(v0));
            }
            // Whichever entry sp+32 names at this point gets s1 stored at its offset 4.
            ctx->SetU64(ra, 0x001a3314); ctx->SetS32(a0, ctx->GetS32(sp) + 32); sub_001E5258(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0) + 4, ctx->GetU32(s1));
        }
        else
        {
            // On a first-lookup match, the existing offset-4 word is loaded without calling the
            // builders.
            ctx->SetU64(ra, 0x001a3324); ctx->SetU64(a0, ctx->GetU64(sp) + ctx->GetU64(zero)); sub_001E5258(ctx, ram);
            ctx->SetS32(s1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 4)));
        }
        // v0 must be copied from s1 before the s registers are restored, because s1 is overwritten
        // next.
        ctx->SetU64(v0, ctx->GetU64(s1) + ctx->GetU64(zero));
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 208));
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 192));
        ctx->SetVec(s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 176));
        ctx->SetVec(s3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 160));
        ctx->SetVec(s4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 144));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 128));
        ctx->SetS32(sp, ctx->GetS32(sp) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
        return;
    }


    /// <summary>PC 0x001a3350</summary>
    public static void sub_001A3350(CpuContext* ctx, byte* ram)
    {
        // Stores a1 at offset 4 of the object at a0, then walks a list whose head pointer is read
        // from 5308416 + 1424. v0 is 1 on return.
        if (RuntimeDispatcher.CheckEntry(0x001a3350, ctx, ram)) return;

        ctx->SetS32(sp, ctx->GetS32(sp) + -128);
        ctx->SetS32(v0, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 96, ctx->GetVec(s1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 80, ctx->GetVec(s2));
        ctx->SetU64(s1, ctx->GetU64(a0) + ctx->GetU64(zero));
        ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 1424)));
        // s2 keeps the base address so the head pointer can be re-read on each pass.
        ctx->SetU64(s2, ctx->GetU64(v0) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 112, ctx->GetVec(s0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 64, ctx->GetU64(ra));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 4, ctx->GetU32(a1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 0, ctx->GetU32(zero));
        // sp+16 keeps the head as read on entry. The loop ends when a node's link, its first word,
        // equals that value. Example: H→A→B→H visits A and B.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 16, ctx->GetU32(v1));
        ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 32, ctx->GetU32(v0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 0, ctx->GetU32(v0));
        // A head that links to itself skips the loop entirely.
        if (ctx->GetU64(v0) != ctx->GetU64(v1))
        {
            do {
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 0)));
                ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s2) + 1424)));
                // s0 is the node's item at offset 8. sub_001DC408 receives it together with the
                // word at offset 88 of the re-read head pointer.
                ctx->SetS32(s0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 8)));
                ctx->SetS32(a0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 88)));
                ctx->SetU64(ra, 0x001a33a8); ctx->SetU64(a1, ctx->GetU64(s0) + ctx->GetU64(zero)); sub_001DC408(ctx, ram);
                // The result is captured before v0 is reloaded with the node address, since the
                // call returns in v0.
                bool notFound = ctx->GetU64(v0) == ctx->GetU64(zero);
                ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 0)));
                if (!notFound)
                {
                    // Items passing sub_001DC408 go to sub_001DBDE0. When its result equals the
                    // object's offset-0 word, sub_001DBD70 is called on the item.
                    ctx->SetU64(ra, 0x001a33b8); ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero)); sub_001DBDE0(ctx, ram);
                    ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 0)));
                    bool isCurrent = ctx->GetU64(v0) == ctx->GetU64(v1);
                    ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 0)));
                    if (isCurrent)
                    {
                        ctx->SetU64(ra, 0x001a33cc); ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero)); sub_001DBD70(ctx, ram);
                        ctx->SetS32(v0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 0)));
                    }
                }
                ctx->SetS32(a0,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 48, ctx->GetU32(v0));
                // The next node is read from the current node's offset 0 only after that node's
                // calls have returned.
                ctx->SetS32(v1,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 32, ctx->GetU32(v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 0, ctx->GetU32(v1));
            } while (!(ctx->GetU64(v1) == ctx->GetU64(a0)));
        }
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112));
        ctx->SetS32(v0, 1);
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 96));
        ctx->SetVec(s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 80));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 64));
        ctx->SetS32(sp, ctx->GetS32(sp) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
        return;
    }


    /// <summary>PC 0x001a3408</summary>
    public static void sub_001A3408(CpuContext* ctx, byte* ram)
    {
        // Initialises the object at a0 and returns it in v0. Offsets 0 and 4 point at the object
        // itself. The blocks at +32 and +64 each get their first two words pointing at the block.
        // Nearby words and flag bytes are zeroed, and offset 88 receives a value built by
        // sub_003C03B0 and sub_001DC210.
        if (RuntimeDispatcher.CheckEntry(0x001a3408, ctx, ram)) return;

        ctx->SetS32(sp, ctx->GetS32(sp) + -144);
        // The first sub_0047C480 call receives the object, 0 and 8.
        ctx->SetU64(a1, ctx->GetU64(zero) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 128, ctx->GetVec(s0));
        ctx->SetS32(a2, 8);
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 112, ctx->GetVec(s1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 96, ctx->GetVec(s2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 80, ctx->GetVec(s3));
        // s1 = a0+28 and s2 = a0+60 serve as bases, so s1+4 is a0+32 and s2+4 is a0+64.
        ctx->SetS32(s1, ctx->GetS32(s0) + 28);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 64, ctx->GetVec(s4));
        ctx->SetS32(s3, ctx->GetS32(s0) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 48, ctx->GetU64(ra));
        ctx->SetU64(ra, 0x001a3440);
        ctx->SetS32(s4, ctx->GetS32(s0) + 64);
        sub_0047C480(ctx, ram);
        ctx->SetS32(s2, ctx->GetS32(s0) + 60);
        // The self-links are written after the sub_0047C480 call given that range, so anything
        // that call stored there is replaced.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 0, ctx->GetU32(s0));
        ctx->SetU64(a0, ctx->GetU64(s3) + ctx->GetU64(zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 4, ctx->GetU32(s0));
        ctx->SetU64(a1, ctx->GetU64(zero) + ctx->GetU64(zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 12, ctx->GetU32(zero));
        ctx->SetS32(a2, 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 24, ctx->GetU32(zero));
        ctx->SetU64(ra, 0x001a3468);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(s0) + 28, (byte)ctx->GetU32(zero));
        sub_0047C480(ctx, ram);
        // These stores through s1 set a0+32 and a0+36 to a0+32, and zero a0+40, the byte at a0+44,
        // and a0+48.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 8, ctx->GetU32(s3));
        ctx->SetU64(a1, ctx->GetU64(zero) + ctx->GetU64(zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 4, ctx->GetU32(s3));
        ctx->SetS32(a2, 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 20, ctx->GetU32(zero));
        ctx->SetU64(a0, ctx->GetU64(s4) + ctx->GetU64(zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 12, ctx->GetU32(zero));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(s1) + 16, (byte)ctx->GetU32(zero));
        // Offset 56 and the byte at 60 are cleared before the block at a0+64 is set up the same
        // way through s2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 56, ctx->GetU32(zero));
        ctx->SetU64(ra, 0x001a3494);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(s0) + 60, (byte)ctx->GetU32(zero));
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s2) + 8, ctx->GetU32(s4));
        // sub_003C03B0 gets 260 in a0, and its result is passed to sub_001DC210, which produces
        // the value stored at offset 88.
        ctx->SetS32(a0, 260);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s2) + 4, ctx->GetU32(s4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s2) + 20, ctx->GetU32(zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s2) + 12, ctx->GetU32(zero));
        ctx->SetU64(ra, 0x001a34b0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(s2) + 16, (byte)ctx->GetU32(zero));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(ra, 0x001a34b8);
        ctx->SetU64(a0, ctx->GetU64(v0) + ctx->GetU64(zero));
        sub_001DC210(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 88, ctx->GetU32(v0));
        // The object pointer must move into v0 before s0 is restored from the frame.
        ctx->SetU64(v0, ctx->GetU64(s0) + ctx->GetU64(zero));
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 128));
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112));
        ctx->SetVec(s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 96));
        ctx->SetVec(s3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 80));
        ctx->SetVec(s4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 64));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 48));
        ctx->SetS32(sp, ctx->GetS32(sp) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
        return;
    }

}
