/*
 * Searches and updates a ring of 12 slots, each 64 bytes, that starts at offset 0x21c of the
 * object passed in $4. Running start and end counters sit at ring base + 0x300 and + 0x304,
 * straight after the slots (12 × 0x40 = 0x300). sub_001AE7C8 finds the slot whose +0x30 word
 * equals a key and returns 1, or returns 0 when no slot matches. On a match it may set bit 8 of
 * the slot's +0x34 flag word and call other routines, one of them sub_001AEAD0, a leaf test on the
 * ring and object fields. sub_001AE928 and sub_001AEA10 take keys from entries that sub_001DCB40
 * and sub_001DCBA0 return and pass them to sub_001AE7C8. Arguments travel in $4–$8 and results in
 * $2, and each non-leaf method spills its callee-saved registers and $31 to its frame and restores
 * them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x001ae7c8
    public static void sub_001AE7C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped. Otherwise the
        // function runs with $4 = object and $5 = key.
        if (RuntimeDispatcher.CheckEntry(0x001ae7c8, ctx, ram)) return;
        // Opens a 0x60-byte frame. Only $16 (as 128 bits at +0x50) and $31 (at +0x40) are spilled,
        // and the bytes from $29 upward are handed to callees as a buffer further down.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x60));  // addiu $29, $29, -0x60
        // $11 keeps the key for the whole search, because $5 is reused to point at the current
        // slot.
        ctx->SetU64(11, (ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $11, $5, $0
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50)), ctx->GetVec(16));  // sq $16, 0x50($29)
        // $6 is the search index i, counted from the start counter. It stays 0 for an empty ring,
        // so the not-found test below compares 0 with a count of 0.
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x40)), (ulong)(ctx->GetU64(31)));  // sd $31, 0x40($29)
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $16, $4, $0
        // $4 = ring base, object + 0x21c. The start and end counters read next lie just past the
        // last of the 12 slots.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x21c));  // addiu $4, $16, 0x21c
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x300)));  // lw $3, 0x300($4)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x304)));  // lw $2, 0x304($4)
        // Count of live entries = end − start as a 32-bit difference; for example, start 10 and
        // end 13 give 3.
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));  // subu $2, $2, $3
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // $5 starts at 0 and, after the loop, holds the address of the last slot examined. The
        // code after the loop reads it only on a match.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $5, $0, $0
        if (!isEmpty)
        {
            // Copies of base, start and count in $9, $8 and $7 keep the loop's inputs fixed while
            // $2–$5 are reused inside it.
            ctx->SetU64(9, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $9, $4, $0
            ctx->SetU64(8, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu $8, $3, $0
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $7, $2, $0
            // $4 holds the modulus 12, the number of slots, and $10 holds the zero it is compared
            // against.
            ctx->SetS32(4, 12);  // addiu $4, $0, 0xc
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $10, $0, $0
            // $3 = start + i, the running counter of the entry being examined.
            ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(6)));  // addu $3, $8, $6
            bool more;
            do
            {
                if (ctx->GetU64(4) == ctx->GetU64(10))
                {
                    RuntimeDispatcher.Break(ctx, ram, 0x7U);
                }
                var _loL_1 = (uint)(ctx->GetU32(3));
                var _loR_1 = (uint)(ctx->GetU32(4));
                if (_loR_1 == 0)
                {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = unchecked((ulong)(int)_loL_1);
                }
                else
                {
                    ctx->LO = unchecked((ulong)(int)(_loL_1 / _loR_1));
                    ctx->HI = unchecked((ulong)(int)(_loL_1 % _loR_1));
                }
                // HI holds (start + i) % 12, and the shift by 6 multiplies the slot number by 64,
                // the slot size. For example, start 10 and i 3 give 13 % 12 = 1, so the slot is at
                // base + 0x40.
                ctx->SetU64(2, ctx->HI);  // mfhi $2
                ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 0x6));  // sll $2, $2, 0x6
                ctx->SetS32(5, (int)(ctx->GetS32(9) + ctx->GetS32(2)));  // addu $5, $9, $2
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x30)));  // lw $3, 0x30($5)
                // A slot matches when its +0x30 word equals the key in $11. On a match the loop
                // exits with i unchanged and $5 still pointing at that slot.
                bool found = ctx->GetU64(3) == ctx->GetU64(11);
                ctx->SetS32(2, (int)(ctx->GetS32(16) + 0x21c));  // addiu $2, $16, 0x21c
                if (found) break;
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 0x1));  // addiu $6, $6, 0x1
                // The unsigned test i < count limits the scan to count slots. After count misses,
                // i equals count, which the code after the loop reads as not found.
                ctx->SetU64(2, (ulong)((ctx->GetU64(6) < ctx->GetU64(7)) ? 1 : 0));  // sltu $2, $6, $7
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(6)));  // addu $3, $8, $6
            } while (more);
        }
        // The counters are read again from memory rather than reused from the loop's copies, and
        // the difference is compared with i.
        ctx->SetS32(2, (int)(ctx->GetS32(16) + 0x21c));  // addiu $2, $16, 0x21c
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x300)));  // lw $4, 0x300($2)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x304)));  // lw $3, 0x304($2)
        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));  // subu $3, $3, $4
        // i equals the count only when every live slot missed or the ring was empty, and then $2
        // stays 0. Every found path below ends with $2 = 1.
        bool notFound = ctx->GetU64(6) == ctx->GetU64(3);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $2, $0, $0
        if (!notFound)
        {
            bool markDirect = false;
            // markDirect becomes true only when the match is the oldest entry (i = 0) and the word
            // at object + 0x538 is nonzero. Every other match takes the first branch.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x538)));  // lw $2, 0x538($16)
                markDirect = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (!markDirect)
            {
                // The matched slot's flag word decides the path. With bit 10 set, the flags are
                // stored back with bit 8 added. With bit 10 clear, sub_001DD310 is called with the
                // object instead.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x34)));  // lw $3, 0x34($5)
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 0xa));  // sra $2, $3, 0xa
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));  // andi $2, $2, 0x1
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // $3 gets bit 8 added but is written back only on the bit-10-set path. The other
                // path passes just the object in $4.
                ctx->SetU64(3, (ctx->GetU64(3) | 0x100UL));  // ori $3, $3, 0x100
                if (!flagClear)
                {
                    ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x34), ctx->GetU32(3));  // sw $3, 0x34($5)
                }
                else
                {
                    // $31 is loaded with the guest return address a jal here would leave, before
                    // the native call to the translated routine. The same pattern precedes each
                    // call below.
                    ctx->SetU64(31, 1763600UL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $4, $16, $0
                    sub_001DD310(ctx, ram);
                    ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
                }
            }
            else
            {
                // In this branch, bit 8 is set and stored before bit 10 is examined, so the slot
                // is marked on every path. OR-ing 0x100 changes only bit 8, so the bit-10 test
                // sees the stored value.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x34)));  // lw $2, 0x34($5)
                ctx->SetU64(2, (ctx->GetU64(2) | 0x100UL));  // ori $2, $2, 0x100
                ctx->SetS32(3, (int)(ctx->GetS32(2) >> 0xa));  // sra $3, $2, 0xa
                ctx->SetU64(3, (ctx->GetU64(3) & 1UL));  // andi $3, $3, 0x1
                bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x34), ctx->GetU32(2));  // sw $2, 0x34($5)
                if (!flagSet)
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $4, $16, $0
                    // Arguments for sub_001DD9B8 are the object, 14 and 0.
                    ctx->SetS32(5, 14);  // addiu $5, $0, 0xe
                    ctx->SetU64(31, 1763480UL);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
                    sub_001DD9B8(ctx, ram);
                    ctx->SetU64(31, 1763488UL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $4, $16, $0
                    // sub_001AEAD0 runs on the object after sub_001DD9B8. $2 is set to 1 before
                    // the branch so both outcomes return 1, and only a zero result leads to the
                    // four calls below.
                    sub_001AEAD0(ctx, ram);
                    bool blocked = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
                    if (!blocked)
                    {
                        // The frame at $29 is passed as a shared buffer. sub_001F8FD8 gets it with
                        // the object in both $5 and $6 plus 33 and 50. Then sub_0024D738 gets it
                        // with 0, sub_001AE2E0 gets the object and the buffer, and sub_0024D488
                        // gets it with 2.
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $6, $16, $0
                        ctx->SetS32(7, 33);  // addiu $7, $0, 0x21
                        ctx->SetS32(8, 50);  // addiu $8, $0, 0x32
                        ctx->SetU64(31, 1763520UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $5, $16, $0
                        sub_001F8FD8(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
                        ctx->SetU64(31, 1763532UL);
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $5, $0, $0
                        sub_0024D738(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $4, $16, $0
                        ctx->SetU64(31, 1763544UL);
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $5, $29, $0
                        sub_001AE2E0(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
                        ctx->SetU64(31, 1763556UL);
                        ctx->SetS32(5, 2);  // addiu $5, $0, 0x2
                        sub_0024D488(ctx, ram);
                        ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
                    }
                }
                else
                {
                    // Bit 10 was already set, so the slot is marked by the store above and no
                    // routine is called.
                    ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
                }
            }
        }
        // Restores $16 and $31 and pops the frame. $2 carries 0 for not found or 1 for found.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));  // lq $16, 0x50($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));  // ld $31, 0x40($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));  // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001ae928
    public static void sub_001AE928(CpuContext* ctx, byte* ram)
    {
        // Takes the object in $4. Returns 0 when the entry at index n − 2 has bit 15 set, and
        // otherwise returns sub_001AE7C8's result for the key of the entry at index n − 1.
        if (RuntimeDispatcher.CheckEntry(0x001ae928, ctx, ram)) return;
        // Opens a 0x50-byte frame, with $19, $18, $17 and $16 at +0x10 through +0x40 and $31 at
        // +0x00.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x50));  // addiu $29, $29, -0x50
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30)), ctx->GetVec(17));  // sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40)), ctx->GetVec(16));  // sq $16, 0x40($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10)), ctx->GetVec(19));  // sq $19, 0x10($29)
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 0x21c));  // addiu $3, $17, 0x21c
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20)), ctx->GetVec(18));  // sq $18, 0x20($29)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x00)), (ulong)(ctx->GetU64(31)));  // sd $31, 0x00($29)
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x300)));  // lw $4, 0x300($3)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x304)));  // lw $2, 0x304($3)
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x538)));  // lw $5, 0x538($17)
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));  // subu $2, $2, $4
        // n = count − 1 when the word at object + 0x538 is nonzero, else n = count. For example,
        // count 3 gives n = 2 or 3.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + -0x1));  // addiu $16, $2, -0x1
        if (ctx->GetU64(5) == 0)
        {
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $16, $2, $0
        }
        // The test is signed, so count 0 with 0x538 set (n = −1) also takes the n ≤ 0 branch.
        bool noEntries = ctx->GetS64(16) <= 0;
        // $19 stays −1 unless an earlier entry has bit 15 set, and −1 is what the final test
        // compares against.
        ctx->SetS32(19, -1);  // addiu $19, $0, -0x1
        if (!noEntries)
        {
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            ctx->SetS32(5, (int)(ctx->GetS32(16) + -0x1));  // addiu $5, $16, -0x1
            ctx->SetU64(31, 1763704UL);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
            // sub_001DCB40(object, n − 1, 0) returns an entry address, and its +0x30 word becomes
            // the key in $18.
            sub_001DCB40(ctx, ram);
            ctx->SetS32(18, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x30)));  // lw $18, 0x30($2)
            // With n < 2 there is no index n − 2, so sub_001DCBA0 supplies the second entry.
            // Otherwise sub_001DCB40 is asked for index n − 2.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 2) ? 1 : 0));  // slti $2, $16, 0x2
            bool singleEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, (int)(ctx->GetS32(16) + -0x2));  // addiu $5, $16, -0x2
            if (!singleEntry)
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                ctx->SetU64(31, 1763732UL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
                sub_001DCB40(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $3, $2, $0
            }
            else
            {
                ctx->SetU64(31, 1763748UL);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                sub_001DCBA0(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $3, $2, $0
            }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x34)));  // lw $2, 0x34($3)
            // Bit 15 of the second entry's flag word. When it is set, that entry's +0x30 word goes
            // into $19 and the final lookup is skipped.
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 0xf));  // sra $2, $2, 0xf
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));  // andi $2, $2, 0x1
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x30)));  // lw $19, 0x30($3)
            }
        }
        else
        {
            // With n ≤ 0 there is no index n − 1, so the key comes from the sub_001DCBA0 entry,
            // and $19 stays −1 so the lookup below runs.
            ctx->SetU64(31, 1763788UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            sub_001DCBA0(ctx, ram);
            ctx->SetS32(18, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x30)));  // lw $18, 0x30($2)
        }
        // The result defaults to 0 and is replaced only when $19 is still −1. In that case
        // sub_001AE7C8(object, $18) gives 1 if the key is in the ring and 0 if not.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $3, $0, $0
        ctx->SetS32(2, -1);  // addiu $2, $0, -0x1
        bool hasTarget = ctx->GetU64(19) != ctx->GetU64(2);
        // $16 is reloaded here on both paths and again after the call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));  // lq $16, 0x40($29)
        if (!hasTarget)
        {
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            ctx->SetU64(31, 1763820UL);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));  // daddu $5, $18, $0
            sub_001AE7C8(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $3, $2, $0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));  // lq $16, 0x40($29)
        }
        // The result moves to $2, and the four saved registers and $31 are restored before the
        // frame is popped.
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu $2, $3, $0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));  // lq $17, 0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));  // lq $18, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));  // lq $19, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00)));  // ld $31, 0x00($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x50));  // addiu $29, $29, 0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001aea10
    public static void sub_001AEA10(CpuContext* ctx, byte* ram)
    {
        // Takes the object in $4 and checks entry keys with sub_001AE7C8 from a start index down
        // to 0, returning 0 at the first key not in the ring. Otherwise it checks one more key,
        // taken from the stack buffer after sub_0024D3B0, and returns that result.
        if (RuntimeDispatcher.CheckEntry(0x001aea10, ctx, ram)) return;
        // Opens a 0x70-byte frame, with $17 at +0x50, $16 at +0x60 and $31 at +0x40. The bytes
        // from $29 upward form the buffer for sub_0024D3B0 and sub_0024D488.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x70));  // addiu $29, $29, -0x70
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50)), ctx->GetVec(17));  // sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x60)), ctx->GetVec(16));  // sq $16, 0x60($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $17, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x40)), (ulong)(ctx->GetU64(31)));  // sd $31, 0x40($29)
        ctx->SetS32(2, (int)(ctx->GetS32(17) + 0x21c));  // addiu $2, $17, 0x21c
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x300)));  // lw $4, 0x300($2)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x304)));  // lw $3, 0x304($2)
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x538)));  // lw $5, 0x538($17)
        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));  // subu $3, $3, $4
        // Start index = (count − 1 when object + 0x538 is nonzero, else count) − 1. For example,
        // count 4 with 0x538 nonzero gives 2, so indices 2, 1 and 0 are visited; with 0x538 zero
        // it gives 3, so four indices are visited.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -0x1));  // addiu $2, $3, -0x1
        if (ctx->GetU64(5) == 0)
        {
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu $2, $3, $0
        }
        ctx->SetS32(16, (int)(ctx->GetS32(2) + -0x1));  // addiu $16, $2, -0x1
        // A negative start (count 0, or count 1 with 0x538 set) skips the loop and goes straight
        // to the sub_001DCBA0 step.
        bool noEntries = ctx->GetS64(16) < 0;
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
        bool failed = false;
        if (!noEntries)
        {
            bool more;
            do
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $5, $16, $0
                ctx->SetU64(31, 1763932UL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
                // sub_001DCB40(object, index, 0) returns an entry whose +0x30 word is passed to
                // sub_001AE7C8 as the key.
                sub_001DCB40(ctx, ram);
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x30)));  // lw $5, 0x30($2)
                ctx->SetU64(31, 1763944UL);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                sub_001AE7C8(ctx, ram);
                // sub_001AE7C8 returns 0 only for a key not in the ring. That ends the walk, and
                // the call returns 0 without using the stack buffer.
                bool notMarked = ctx->GetU64(2) == ctx->GetU64(0);
                // The index drops before the failure test, and the loop continues while it stays ≥
                // 0 (signed).
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -0x1));  // addiu $16, $16, -0x1
                if (notMarked)
                {
                    failed = true;
                    break;
                }
                more = ctx->GetS64(16) >= 0;
                // $4 is not preserved across calls under the guest convention, so it is set to the
                // object again.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            } while (more);
        }
        if (failed)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $2, $0, $0
        }
        else
        {
            ctx->SetU64(31, 1763968UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            // sub_001DCBA0(object) yields an entry that sub_0024D3B0 receives with the buffer at
            // $29. The buffer's +0x30 word is then looked up with sub_001AE7C8.
            sub_001DCBA0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
            ctx->SetU64(31, 1763980UL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
            sub_0024D3B0(ctx, ram);
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));  // lw $5, 0x30($29)
            ctx->SetU64(31, 1763992UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
            sub_001AE7C8(ctx, ram);
            bool notMarked = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
            // sub_0024D488(buffer, 2) runs on both outcomes. Only the return value differs: 1 when
            // the key was found, 0 when not.
            if (!notMarked)
            {
                ctx->SetU64(31, 1764008UL);
                ctx->SetS32(5, 2);  // addiu $5, $0, 0x2
                sub_0024D488(ctx, ram);
                ctx->SetS32(2, 1);  // addiu $2, $0, 0x1
            }
            else
            {
                ctx->SetU64(31, 1764024UL);
                ctx->SetS32(5, 2);  // addiu $5, $0, 0x2
                sub_0024D488(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $2, $0, $0
            }
        }
        // Restores $16, $17 and $31 and pops the 0x70-byte frame, leaving the 0 or 1 result in $2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60)));  // lq $16, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));  // lq $17, 0x50($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));  // ld $31, 0x40($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x70));  // addiu $29, $29, 0x70
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001aead0
    public static void sub_001AEAD0(CpuContext* ctx, byte* ram)
    {
        // Leaf test on the object in $4 that returns 0 or 1 in $2. It makes no calls and opens no
        // frame, so $31 is used as received.
        if (RuntimeDispatcher.CheckEntry(0x001aead0, ctx, ram)) return;
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $6, $4, $0
        // A nonzero signed halfword at object + 0x586 returns 0 at once, before any other test.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x586)));  // lh $2, 0x586($6)
        if (ctx->GetU64(2) == 0)
        {
            // $8 = the word at object + 0x538. It decides whether the oldest slot is examined and
            // whether the next check starts one entry later.
            ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x538)));  // lw $8, 0x538($6)
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $2, $0, $0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool noSelection = ctx->GetU64(8) == ctx->GetU64(0);
        // $7 is the result, starting at 0. Each later group of checks runs only while it is still
        // 0.
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $7, $0, $0
        if (!noSelection)
        {
            ctx->SetS32(5, (int)(ctx->GetS32(6) + 0x21c));  // addiu $5, $6, 0x21c
            // The oldest slot is start % 12, and the shift by 6 gives its offset; for example,
            // start 25 gives slot 1 at base + 0x40.
            ctx->SetS32(3, 12);  // addiu $3, $0, 0xc
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x300)));  // lw $4, 0x300($5)
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 0x7U);
            }
            var _loL_1 = (uint)(ctx->GetU32(4));
            var _loR_1 = (uint)(ctx->GetU32(3));
            if (_loR_1 == 0)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = unchecked((ulong)(int)_loL_1);
            }
            else
            {
                ctx->LO = unchecked((ulong)(int)(_loL_1 / _loR_1));
                ctx->HI = unchecked((ulong)(int)(_loL_1 % _loR_1));
            }
            ctx->SetU64(2, ctx->HI);  // mfhi $2
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 0x6));  // sll $2, $2, 0x6
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));  // addu $5, $5, $2
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x34)));  // lw $3, 0x34($5)
            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 0x8));  // sra $2, $3, 0x8
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));  // andi $2, $2, 0x1
            // If the oldest slot's bit 8 is set, $7 becomes 1 when bit 10 is clear and stays 0
            // when bit 10 is set. If bit 8 is clear, $7 stays 0.
            bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 0xa));  // sra $2, $3, 0xa
            if (!bitClear)
            {
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));  // andi $2, $2, 0x1
                ctx->SetU64(7, (ctx->GetU64(2) ^ 1UL));  // xori $7, $2, 0x1
            }
        }
        // A 1 here is returned directly. Otherwise the next-entry, float and bit-15 checks follow.
        bool blocked = ctx->GetU64(7) != ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetS32(6) + 0x21c));  // addiu $3, $6, 0x21c
        if (!blocked)
        {
            // $5 = 1 when the 0x538 word is nonzero, else 0. This is the offset from start of the
            // entry checked next, which is examined only when $5 < count.
            ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(8)) ? 1 : 0));  // sltu $5, $0, $8
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x300)));  // lw $4, 0x300($3)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x304)));  // lw $2, 0x304($3)
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));  // subu $2, $2, $4
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));  // sltu $2, $5, $2
            bool noNext = ctx->GetU64(2) == ctx->GetU64(0);
            // $8 now holds the ring base instead of the 0x538 word, and the later counter reads
            // use it.
            ctx->SetU64(8, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu $8, $3, $0
            if (!noNext)
            {
                ctx->SetS32(2, 12);  // addiu $2, $0, 0xc
                // The slot is (start + $5) % 12; for example, start 11 with $5 = 1 wraps to slot 0
                // at the ring base.
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));  // addu $4, $4, $5
                var _loL_2 = (uint)(ctx->GetU32(4));
                var _loR_2 = (uint)(ctx->GetU32(2));
                if (_loR_2 == 0)
                {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = unchecked((ulong)(int)_loL_2);
                }
                else
                {
                    ctx->LO = unchecked((ulong)(int)(_loL_2 / _loR_2));
                    ctx->HI = unchecked((ulong)(int)(_loL_2 % _loR_2));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 0x7U);
                }
                // $7 becomes 1 when the signed halfword at object + 0x564 is below the entry's
                // +0x28 word (signed compare), or else when bit 1 of the entry's flags is set.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x564)));  // lh $4, 0x564($6)
                ctx->SetU64(3, ctx->HI);  // mfhi $3
                ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) << 0x6));  // sll $3, $3, 0x6
                ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(3)));  // addu $3, $8, $3
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x28)));  // lw $2, 0x28($3)
                ctx->SetU64(4, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));  // slt $4, $4, $2
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, 1);  // addiu $7, $0, 0x1
                }
                else
                {
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x34)));  // lw $2, 0x34($3)
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 0x1));  // sra $2, $2, 0x1
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));  // andi $2, $2, 0x1
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(7, 1);  // addiu $7, $0, 0x1
                    }
                }
            }
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                // The floats at object + 0x19c, 0x1a4 and 0x194 are compared in that order with
                // the constant whose bit pattern is 0xC2C60000, kept in $f1. The first that
                // compares less sets $7 to 1 and skips the rest.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x19c)));  // lwc1 $f0, 0x19c($6)
                ctx->SetS32(1, unchecked((int)0xC2C60000));  // lui $1, 0xc2c6
                ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);  // c.lt.s $f0, $f1
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(7, 1);  // addiu $7, $0, 0x1
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x1a4)));  // lwc1 $f0, 0x1a4($6)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);  // c.lt.s $f0, $f1
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(7, 1);  // addiu $7, $0, 0x1
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x194)));  // lwc1 $f0, 0x194($6)
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);  // c.lt.s $f0, $f1
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(7, 1);  // addiu $7, $0, 0x1
                        }
                    }
                }
                if (ctx->GetU64(7) == ctx->GetU64(0))
                {
                    // If every check passed, the result is bit 15 of the oldest slot's flags, with
                    // the counters re-read through the ring base in $8. An empty ring (end ==
                    // start) leaves $7 at 0.
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x304)));  // lw $2, 0x304($8)
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x300)));  // lw $3, 0x300($8)
                    bool isEmpty = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(2, 12);  // addiu $2, $0, 0xc
                    if (!isEmpty)
                    {
                        var _loL_3 = (uint)(ctx->GetU32(3));
                        var _loR_3 = (uint)(ctx->GetU32(2));
                        if (_loR_3 == 0)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = unchecked((ulong)(int)_loL_3);
                        }
                        else
                        {
                            ctx->LO = unchecked((ulong)(int)(_loL_3 / _loR_3));
                            ctx->HI = unchecked((ulong)(int)(_loL_3 % _loR_3));
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 0x7U);
                        }
                        ctx->SetU64(3, ctx->HI);  // mfhi $3
                        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) << 0x6));  // sll $3, $3, 0x6
                        ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(3)));  // addu $3, $8, $3
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x34)));  // lw $2, 0x34($3)
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 0xf));  // sra $2, $2, 0xf
                        ctx->SetU64(7, (ctx->GetU64(2) & 1UL));  // andi $7, $2, 0x1
                    }
                }
            }
        }
        // $7 is returned in $2, and every path above leaves it at 0 or 1.
        ctx->SetU64(2, (ctx->GetU64(7) + ctx->GetU64(0)));  // daddu $2, $7, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
