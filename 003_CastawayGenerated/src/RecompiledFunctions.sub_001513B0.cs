/*
 * Looks up a 32-bit key (register 5) in a table of 8-byte {key, value} entries owned by the object
 * in register 4 (s1), and returns the stored value in register 2 when the key is present. The
 * object's words at +0, +4 and +8 are used as begin, end and capacity-end pointers. If the key is
 * absent, a value is produced by sub_0040D9C0; a zero value is returned as is. A nonzero value is
 * inserted with the key, at the front when sub_0017BF00 returns nonzero and otherwise at the
 * binary-search position, and that value is returned.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Guest registers follow the code's own usage: 29 is the stack pointer, 31 the return
        /// address, 4–8 arguments, 2 and 3 results or scratch, and 16–19 are saved and restored
        /// around the body.
        /// </summary>
        public static void sub_001513B0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes this entry itself, nothing here runs, including the frame
            // setup.
            if (RuntimeDispatcher.CheckEntry(0x001513B0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -144);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 112, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 128, ctx->GetVec(16));
    // s1 keeps the table object across the calls below, since registers 4–7 are overwritten by
    // each callee.
    ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 96, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 80, ctx->GetVec(19));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 64, ctx->GetU64(31));
    // The key is spilled to sp+48 because register 5 is reused. Register 8 later points at this
    // slot so the key can be re-read.
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetU32(5));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
    // Entries are 8 bytes, so the byte span shifted right by 3 is the entry count. For example,
    // begin 0x1000 and end 0x1028 give 40 bytes, which is 5 entries.
    ctx->SetS32(6, (int)(ctx->GetS32(2)) >> 3);
    bool branch_cond_12604 = (ctx->GetS64(6)) <= (0 /*0x00000000*/);
    ctx->SetS32(8, (ctx->GetS32(29)) + 48);
    if(!branch_cond_12604)
    {
    // Lower-bound binary search: register 7 is the first candidate, 6 the remaining count and 4
    // half of it. It ends at the first entry whose key is not below the search key, by unsigned
    // comparison.
    ctx->SetS32(4, (int)(ctx->GetS32(6)) >> 1);
    while(true)
    {
    ctx->SetS32(3, (int)((ctx->GetU32(4)) << 3));
    ctx->SetS32(3, (ctx->GetS32(7)) + (ctx->GetS32(3)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) < (ctx->GetU64(5)) ? 1 : 0)));
    bool branch_cond_12676 = (ctx->GetU64(2)) != (ctx->GetU64(0));
    ctx->SetS32(2, (ctx->GetS32(6)) - (ctx->GetS32(4)));
    // When the probed key is not below the search key, the range shrinks to its lower half.
    // Otherwise it restarts after the probe with count − half − 1. With count 5 and half 2, a
    // smaller probe leaves first at probe+8 and count 2.
    if(!branch_cond_12676)
    {
    ctx->SetU64(6, (ctx->GetU64(4)) + (ctx->GetU64(0)));
    }
    else
    {
    ctx->SetS32(7, (ctx->GetS32(3)) + 8);
    ctx->SetS32(6, (ctx->GetS32(2)) + -1);
    }
    bool branch_cond_12718 = (ctx->GetS64(6)) > (0 /*0x00000000*/);
    if(!branch_cond_12718)
    {
    break;
    }
    ctx->SetS32(4, (int)(ctx->GetS32(6)) >> 1);
    }
    }
    // After the search, register 7 equals end when every key is smaller. In that case no entry
    // matched.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    bool branch_cond_12756 = (ctx->GetU64(7)) != (ctx->GetU64(5));
    if(branch_cond_12756)
    {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8))));
    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) < (ctx->GetU64(3)) ? 1 : 0)));
    bool branch_cond_12832 = (ctx->GetU64(2)) != (ctx->GetU64(0));
    // A found position whose key is larger than the search key is treated as absent by moving
    // register 7 to end.
    if(branch_cond_12832)
    {
    ctx->SetU64(7, (ctx->GetU64(5)) + (ctx->GetU64(0)));
    }
    }
    bool branch_cond_12860 = (ctx->GetU64(7)) != (ctx->GetU64(5));
    if(branch_cond_12860)
    {
    // Hit: register 2 becomes the value word of the matching entry, and the function goes straight
    // to the epilogue.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 4));
    }
    else
    {
    // The first argument is a fixed address built in two steps; the saved key is the second
    // argument.
    ctx->SetS32(4, 5832704 /*0x00590000*/);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 48));
    ctx->SetU64(31, (/*0x00151450*/1381456)+4);
    ctx->SetS32(4, (ctx->GetS32(4)) + -16576);
    sub_0040D9C0(ctx, ram);
    // s3 holds the produced value so it survives the insertion calls and can be returned.
    ctx->SetU64(19, (ctx->GetU64(2)) + (ctx->GetU64(0)));
    bool branch_cond_13040 = (ctx->GetU64(19)) != (ctx->GetU64(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 48));
    if(branch_cond_13040)
    {
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    // The new {key, value} pair is staged at sp+32..39. The zero words at sp+0 and sp+4 precede
    // the final result copy below.
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetU32(2));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4, ctx->GetU32(0));
    ctx->SetU64(31, (/*0x00151474*/1381492)+4);
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 36, ctx->GetU32(19));
    sub_0017BF00(ctx, ram);
    bool branch_cond_13140 = (ctx->GetU64(2)) == (ctx->GetU64(0));
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    bool foundExisting = false;
    // A nonzero result from sub_0017BF00 inserts at index 0 without searching.
    if(!branch_cond_13140)
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
    ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 3);
    ctx->SetU64(31, (/*0x00151494*/1381524)+4);
    // The requested size is the current count plus one, passed to sub_001727B0 along with the
    // object.
    ctx->SetS32(5, (ctx->GetS32(5)) + 1);
    sub_001727B0(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8));
    bool branch_cond_13248 = (ctx->GetU64(3)) == (ctx->GetU64(2));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    // The element is written directly only when the table is empty and end has not reached
    // capacity. End advances by 8 and the staged pair is copied into the first slot with unaligned
    // double-word loads and stores.
    if(!branch_cond_13248 && (ctx->GetU64(5)) == (ctx->GetU64(3)))
    {
    ctx->SetS32(2, (ctx->GetS32(5)) + 8);
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 4, ctx->GetU32(2));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 39);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 32);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(5)) + 7);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(5)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    }
    else
    {
    // Otherwise sub_001728E0 receives the object, the begin position and a pointer to the staged
    // pair.
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    ctx->SetU64(31, (/*0x001514B8*/1381560)+4);
    ctx->SetS32(6, (ctx->GetS32(29)) + 32);
    sub_001728E0(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    }
    // Front insertion always yields byte offset 0 from begin.
    ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
    ctx->SetS32(3, (int)((ctx->GetU32(3)) << 3));
    }
    else
    {
    // Begin and end are re-read rather than reused from the first search, because the calls above
    // may have changed them.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
    ctx->SetS32(2, (ctx->GetS32(2)) - (ctx->GetS32(7)));
    ctx->SetS32(6, (int)(ctx->GetS32(2)) >> 3);
    bool branch_cond_13368 = (ctx->GetS64(6)) <= (0 /*0x00000000*/);
    ctx->SetS32(4, (int)(ctx->GetS32(6)) >> 1);
    if(!branch_cond_13368)
    {
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 32));
    bool branch_cond_13492;
    do
    {
    ctx->SetS32(3, (int)((ctx->GetU32(4)) << 3));
    ctx->SetS32(3, (ctx->GetS32(7)) + (ctx->GetS32(3)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) < (ctx->GetU64(8)) ? 1 : 0)));
    bool branch_cond_13440 = (ctx->GetU64(2)) == (ctx->GetU64(0));
    ctx->SetS32(2, (ctx->GetS32(6)) - (ctx->GetS32(4)));
    if(!branch_cond_13440)
    {
    ctx->SetS32(7, (ctx->GetS32(3)) + 8);
    ctx->SetS32(6, (ctx->GetS32(2)) + -1);
    }
    else
    {
    ctx->SetU64(6, (ctx->GetU64(4)) + (ctx->GetU64(0)));
    }
    branch_cond_13492 = (ctx->GetS64(6)) > (0 /*0x00000000*/);
    ctx->SetS32(4, (int)(ctx->GetS32(6)) >> 1);
    } while(branch_cond_13492);
    }
    // A position holding exactly the staged key means the entry already exists. Its value word is
    // overwritten with s3, and the entry pointer with flag 0 is recorded at sp+16/+20.
    bool branch_cond_13514 = (ctx->GetU64(7)) == (ctx->GetU64(5));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 32));
    bool branch_cond_13524 = false;
    if(!branch_cond_13514)
    {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
    branch_cond_13524 = (ctx->GetU64(3)) == (ctx->GetU64(2));
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    }
    if(!branch_cond_13514 && branch_cond_13524)
    {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 36));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)) + 4, ctx->GetU32(2));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU32(7));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 20, ctx->GetU32(0));
    foundExisting = true;
    }
    else
    {
    bool branch_cond_13680;
    if(!branch_cond_13514)
    {
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    // The position is turned into an index (s0) before sub_001727B0, since growing can move
    // storage. The pointer is then rebuilt from the new begin.
    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(16));
    ctx->SetS32(16, ctx->GetS32(7) - ctx->GetS32(16));
    ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 3);
    ctx->SetS32(16, (int)(ctx->GetS32(16)) >> 3);
    ctx->SetU64(31, (/*0x00151564*/1381732)+4);
    ctx->SetS32(5, (ctx->GetS32(5)) + 1);
    sub_001727B0(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetS32(16, (int)((ctx->GetU32(16)) << 3));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(18, (int)(ctx->GetS32(16)) >> 3);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8));
    bool branch_cond_13676 = (ctx->GetU64(4)) == (ctx->GetU64(2));
    ctx->SetS32(5, (ctx->GetS32(3)) + (ctx->GetS32(16)));
    // The direct write applies only when the position is the end and capacity remains. Any other
    // case falls through to sub_001728E0.
    branch_cond_13680 = branch_cond_13676 || (ctx->GetU64(5)) != (ctx->GetU64(4));
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    if(!branch_cond_13680)
    {
    ctx->SetS32(2, (ctx->GetS32(5)) + 8);
    }
    }
    else
    {
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    ctx->SetS32(16, (ctx->GetS32(7)) - (ctx->GetS32(16)));
    ctx->SetS32(16, (int)(ctx->GetS32(16)) >> 3);
    ctx->SetU64(31, (/*0x001515BC*/1381820)+4);
    // When the position was end, index+1 equals count+1, so the same size is requested as on the
    // other path.
    ctx->SetS32(5, (ctx->GetS32(16)) + 1);
    sub_001727B0(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    ctx->SetS32(16, (int)((ctx->GetU32(16)) << 3));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
    ctx->SetS32(18, (int)(ctx->GetS32(16)) >> 3);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8));
    bool branch_cond_14180 = (ctx->GetU64(4)) == (ctx->GetU64(2));
    ctx->SetS32(5, (ctx->GetS32(3)) + (ctx->GetS32(16)));
    branch_cond_13680 = branch_cond_14180 || (ctx->GetU64(5)) != (ctx->GetU64(4));
    if(!branch_cond_13680)
    {
    ctx->SetS32(2, (ctx->GetS32(5)) + 8);
    }
    else
    {
    ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
    }
    }
    if(branch_cond_13680)
    {
    ctx->SetU64(31, (/*0x001515EC*/1381868)+4);
    ctx->SetS32(6, (ctx->GetS32(29)) + 32);
    sub_001728E0(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    }
    else
    {
    // Appending at the end: end moves up by 8 and the staged pair is copied into the vacated slot.
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 4, ctx->GetU32(2));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 39);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 32);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(5)) + 7);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(5)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
    }
    // s2 holds the index, so shifting it left by 3 gives the byte offset of the inserted entry
    // from the reloaded begin.
    ctx->SetS32(3, (int)((ctx->GetU32(18)) << 3));
    }
    }
    // Every insertion records the new entry's address with flag 1. Updating an existing entry
    // keeps the pointer and flag 0 stored earlier.
    if(!foundExisting)
    {
    ctx->SetS32(4, 1 /*0x00000001*/);
    ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(3)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 20, ctx->GetU32(4));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU32(2));
    }
    // The 8-byte {entry pointer, flag} pair at sp+16 is copied to sp+0 with unaligned double-word
    // accesses.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29)) + 23);
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29)) + 16);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29)) + 7);
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29)));
    // The returned value is s3, whether the entry was inserted or overwritten.
    ctx->SetU64(2, (ctx->GetU64(19)) + (ctx->GetU64(0)));
    }
    else
    {
    // A zero value from sub_0040D9C0 leaves the table unchanged and returns 0.
    ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
    }
    }
    // The saved registers are restored from the same offsets used at entry. Register 31 is
    // restored before the frame is popped and control passes to the dispatcher.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 128));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 96));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 80));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 64));
    ctx->SetS32(29, (ctx->GetS32(29)) + 144);
    RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
        }
    }
}
