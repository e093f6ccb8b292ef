/*
 * Reads a descriptor whose address arrives in register 4 and works out a byte count from two
 * packed 12-bit fields at offset 64 and a 6-bit code at offset 32. It then drives memory-mapped
 * registers at 0x10003C00, 0x10005000, 0x10009000–0x10009020 and 0x12001000/0x12001040 to move
 * that many bytes into the buffer whose address arrives in register 5. Whole groups of eight
 * quadwords go through one programmed transfer. Leftover quadwords and a last partial quadword are
 * read one at a time from 0x10005000, and padding quadwords added by rounding are read and
 * dropped. Every status wait shares one counter in register 16; running out of it leads to an
 * error exit that calls sub_00484B68 and returns -1 in register 2, while success returns 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the descriptor address in register 4 and the destination address in register 5, and
    /// leaves 0 or -1 in register 2.
    /// </summary>
    public static void sub_0041AD78(CpuContext* ctx, byte* ram) // 0x0041AD78, stack=144
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, nothing below
        // runs, the frame is never built and control returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0041AD78u, ctx, ram))
            return;

        // Register 29 is the stack pointer. The 144-byte frame holds registers 16–22 as full
        // 128-bit values at offsets 32..128 and register 31 at offset 16, leaving offsets 0..15 as
        // a scratch quadword used later for partial reads.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Register 0 reads as zero, so this clears register 16. It becomes the shared poll counter
        // and must start at zero for the 65536-step limit to hold.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // Register 19 keeps the descriptor address for the whole call; the header transfer and the
        // rewrite at offset 64 both use it.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 22 keeps the destination address; every copy below writes relative to it.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // Offset 64 packs a low 12-bit field in bits 0..11 and a high 12-bit field in bits 32..43.
        // Offset 32 carries a 6-bit code in bits 24..29 that selects how many bytes each element
        // takes.
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 64u));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 32u));
        ctx->SetU64(3, ctx->GetU64(4) >> 32);
        ctx->SetU64(2, ctx->GetU64(2) >> 24);
        ctx->SetU64(4, ctx->GetU64(4) & 4095);
        ctx->SetU64(3, ctx->GetU64(3) & 4095);
        ctx->SetU64(6, ctx->GetU64(2) & 63);
        // Shifting left and then arithmetically right by 32 sign-extends the low word; with 12-bit
        // inputs the values stay in 0..4095.
        ctx->SetU64(8, ctx->GetU64(4) << 32);
        ctx->SetS64(8, ctx->GetS64(8) >> 32);
        ctx->SetU64(7, ctx->GetU64(3) << 32);
        ctx->SetS64(7, ctx->GetS64(7) >> 32);
        // Codes 59..63 skip the table and reach L12 with registers 17, 18, 20, 21 and 5 all zero,
        // so only the fixed header and register sequence runs.
        ctx->SetU64(2, ctx->GetU64(6) < 59 ? 1UL : 0UL);
        bool skipTable = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if(skipTable)
            goto L12;
        ctx->SetU64(2, ctx->GetU64(6) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        // 0x500000 + 10688 = 0x5029C0 is the base of a table of 32-bit code addresses indexed by
        // the code times 4; for example, code 3 reads the word at 0x5029CC.
        ctx->SetS32(3, 5242880);
        ctx->SetS32(3, ctx->GetS32(3) + 10688);
        ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // The loaded word is compared against known guest addresses and is never used as a host
        // pointer.
        ctx->SetS32(4, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // Five table targets are handled inline: four size branches and the shared L12 entry.
        switch(ctx->GetU32(4))
        {
            case 0x0041AE14: goto L0;
            case 0x0041AE4C: goto L1;
            case 0x0041AE9C: goto L2;
            case 0x0041AED4: goto L3;
            case 0x0041AFC0: goto L12;
        }
        // Any other target is handed to RuntimeDispatcher.JumpIndirect, and this method returns
        // right after.
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
    // L0 treats each element as 4 bytes: the product is shifted left by 2 to give bytes, split
    // into quadwords (>>4), and a remainder of 0..15 bytes is kept in register 17.
    L0:
        long r0 = (long)ctx->GetS32(8) * (long)ctx->GetS32(7);
        ctx->LO = (ulong)(int)r0;
        ctx->HI = (ulong)(int)(r0 >> 32);
        ctx->SetS32(4, (int)r0);
        // -65536 sign-extends to ...FFFF0000, and OR 0xFFF8 gives -8. This mask rounds a quadword
        // count down to a multiple of 8, so register 20 gets that multiple and register 18 gets
        // the 0..7 rest.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65528);
        ctx->SetS32(6, ((int)ctx->GetU32(4) << 2));
        ctx->SetS32(3, ctx->GetS32(6) >> 4);
        ctx->SetU64(17, ctx->GetU64(6) & 15);
        ctx->SetU64(20, ctx->GetU64(3) & ctx->GetU64(2));
        // When the byte count is a whole number of quadwords, L4 keeps the high field as it is and
        // sets no discard count.
        bool evenCase0 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(3) & 7);
        if(evenCase0)
            goto L4;
        // With a remainder, the high field is rounded up to a multiple of 4 (mask 0x1FFC). For
        // example, low 10 and high 5 give 200 bytes, which is 12 quadwords (8 + 4) plus 8 bytes;
        // the rounded high of 8 then gives 10*8 elements.
        ctx->SetS32(2, ctx->GetS32(7) + 3);
        ctx->SetU64(5, ctx->GetU64(2) & 8188);
        long r1 = (long)ctx->GetS32(8) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)r1;
        ctx->HI = (ulong)(int)(r1 >> 32);
        ctx->SetS32(3, (int)r1);
        // >>> shifts as unsigned: 4-byte elements divided by 16 bytes per quadword means
        // product/4, here 80/4 = 20 rounded quadwords.
        ctx->SetS32(2, ((int)ctx->GetU32(3)) >>> (2 & 31));
        goto L11;
    // L1 uses 3 bytes per element, computed as product*2 + product.
    L1:
        long r2 = (long)ctx->GetS32(8) * (long)ctx->GetS32(7);
        ctx->LO = (ulong)(int)r2;
        ctx->HI = (ulong)(int)(r2 >> 32);
        ctx->SetS32(5, (int)r2);
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 65528);
        ctx->SetS32(2, ((int)ctx->GetU32(5) << 1));
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetS32(4, ctx->GetS32(6) >> 4);
        ctx->SetU64(17, ctx->GetU64(6) & 15);
        ctx->SetU64(20, ctx->GetU64(4) & ctx->GetU64(3));
        bool evenCase1 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) & 7);
        if(evenCase1)
            goto L4;
        // Here the high field is rounded up to a multiple of 16 (mask 0x1FF0), so low*rounded*3 is
        // a multiple of 16 bytes and the later >>4 drops nothing.
        ctx->SetS32(2, ctx->GetS32(7) + 15);
        ctx->SetU64(5, ctx->GetU64(2) & 8176);
        long r3 = (long)ctx->GetS32(8) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)r3;
        ctx->HI = (ulong)(int)(r3 >> 32);
        ctx->SetS32(3, (int)r3);
        ctx->SetS32(2, ((int)ctx->GetU32(3) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // Register 21 gets the rounded total minus the stored full quadwords, minus one for the
        // partial quadword; these quadwords are later read and discarded.
        ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(20));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(18));
        ctx->SetS32(21, ctx->GetS32(3) + -1);
        goto L12;
    // L2 uses 2 bytes per element. The remainder case rounds the high field up to a multiple of 8
    // with the same -8 mask and takes the rounded product >>>3 (times 2, divided by 16) as the
    // quadword total.
    L2:
        long r4 = (long)ctx->GetS32(8) * (long)ctx->GetS32(7);
        ctx->LO = (ulong)(int)r4;
        ctx->HI = (ulong)(int)(r4 >> 32);
        ctx->SetS32(3, (int)r4);
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65528);
        ctx->SetS32(6, ((int)ctx->GetU32(3) << 1));
        ctx->SetS32(2, ctx->GetS32(6) >> 4);
        ctx->SetU64(17, ctx->GetU64(6) & 15);
        ctx->SetU64(20, ctx->GetU64(2) & ctx->GetU64(5));
        bool evenCase2 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(2) & 7);
        if(evenCase2)
            goto L4;
        ctx->SetS32(2, ctx->GetS32(7) + 7);
        ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(5));
        long r5 = (long)ctx->GetS32(8) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)r5;
        ctx->HI = (ulong)(int)(r5 >> 32);
        ctx->SetS32(3, (int)r5);
        ctx->SetS32(2, ((int)ctx->GetU32(3)) >>> (3 & 31));
        goto L11;
    // L3 uses 1 byte per element, so the product itself is the byte count. A remainder jumps to
    // L10, while an exact count falls into L4.
    L3:
        long r6 = (long)ctx->GetS32(8) * (long)ctx->GetS32(7);
        ctx->LO = (ulong)(int)r6;
        ctx->HI = (ulong)(int)(r6 >> 32);
        ctx->SetS32(6, (int)r6);
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 65528);
        ctx->SetS32(2, ctx->GetS32(6) >> 4);
        ctx->SetU64(17, ctx->GetU64(6) & 15);
        ctx->SetU64(20, ctx->GetU64(2) & ctx->GetU64(3));
        bool oddCase3 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(2) & 7);
        if(oddCase3)
            goto L10;
    // L4 is the exact-size path for all four branches: register 5 carries the unchanged high
    // field, and a zero in register 21 means no discard reads.
    L4:
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        goto L12;
    // L5–L8 are reached only from timed-out polls. Each passes a different address in register 4
    // to sub_00484B68, and register 31 is set to the next guest address as the return address
    // before the call.
    L5:
        ctx->SetS32(4, 5242880);
        ctx->SetU64(31, 0x0041AF0C);
        ctx->SetS32(4, ctx->GetS32(4) + 10464);
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, -1);
        goto L13;
    // L6 is reached when bit 1 of 0x12001000 never sets. Like the success path, it copies the 16
    // bytes at 0x4A1B30 (0x4A0000 + 6960) into 0x10005000 before returning -1.
    L6:
        ctx->SetS32(4, 5242880);
        ctx->SetU64(31, 0x0041AF20);
        ctx->SetS32(4, ctx->GetS32(4) + 10520);
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, 268435456);
        ctx->SetS32(2, ctx->GetS32(2) + 6960);
        ctx->SetU64(4, ctx->GetU64(4) | 20480);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        goto L14;
    // L7 and L8 share L9 and differ only in the address passed in register 4.
    L7:
        ctx->SetS32(4, 5242880);
        ctx->SetS32(4, ctx->GetS32(4) + 10568);
        goto L9;
    L8:
        ctx->SetS32(4, 5242880);
        ctx->SetS32(4, ctx->GetS32(4) + 10632);
    L9:
        ctx->SetU64(31, 0x0041AF60);
        sub_00484B68(ctx, ram);
        // L9 writes 256 to 0x12001000, zero to 0x12001040, and 1 to both 0x10003000 and
        // 0x10003C10, then returns -1.
        ctx->SetS32(2, 301989888);
        ctx->SetS32(4, 256);
        ctx->SetU64(2, ctx->GetU64(2) | 4096);
        ctx->SetS32(3, 301989888);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(2), ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) | 4160);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(0));
        ctx->SetS32(2, 268435456);
        ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 12288);
        ctx->SetS32(3, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) | 15376);
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        goto L14;
    // L10 is the L3 remainder case: register 3 still holds the -8 mask from L3, so the high field
    // rounds up to a multiple of 8 before the product >>4 gives quadwords.
    L10:
        ctx->SetS32(2, ctx->GetS32(7) + 7);
        ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(3));
        long r7 = (long)ctx->GetS32(8) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)r7;
        ctx->HI = (ulong)(int)(r7 >> 32);
        ctx->SetS32(3, (int)r7);
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
    // L11 turns the rounded total into the discard count: the total minus register 20, minus
    // register 18, minus 1 for the partial quadword. In the 10×5 example this is 20 − 8 − 4 − 1 =
    // 7.
    L11:
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
        ctx->SetS32(21, ctx->GetS32(2) + -1);
    // All branches meet here. Registers 20, 18, 17 and 21 hold the group quadwords, leftover
    // quadwords, partial bytes and discard count, and register 5 holds the high field to store.
    L12:
        bool noRemainder = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        if(!noRemainder)
        {
            // Only when a partial quadword exists is the 64-bit word at offset 64 rewritten: the
            // low field is kept, the high field is replaced by the rounded value, and other bits
            // are cleared. The write address is OR'd with 0x20000000.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 64u));
            ctx->SetS32(3, ctx->GetS32(19) + 64);
            ctx->SetS32(4, 536870912);
            ctx->SetU64(2, ctx->GetU64(2) & 4095);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(2));
        }
        // 0x10000000 | 0x9000 = 0x10009000. If its bit 8 is set, the code polls until it clears; a
        // timeout goes to L5.
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 36864);
        ctx->SetS32(3, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(3, ctx->GetU64(3) & 256);
        bool channelIdle = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, 268435456);
        if(!channelIdle)
        {
            ctx->SetS32(4, 65536);
            ctx->SetU64(3, ctx->GetU64(3) | 36864);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            bool channelBusy;
            do
            {
                // A wait times out once the counter value before incrementing exceeds 65536.
                // Register 16 is never reset, so all waits together share this limit rather than
                // each getting its own.
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                bool timedOut0 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if(timedOut0)
                    goto L5;
                ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) & 256);
                channelBusy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while(channelBusy);
        }
        ctx->SetU64(31, 0x0041B02C);
        // sub_004785A0's result is OR'd with 512 and passed to sub_00478560. That call's result is
        // saved in register 11 and passed to sub_00478560 again in the success tail.
        sub_004785A0(ctx, ram);
        ctx->SetS32(4, 512);
        ctx->SetU64(31, 0x0041B038);
        ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(4));
        sub_00478560(ctx, ram);
        ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0));
        // Writes 2 to 0x12001000, then starts a 7-quadword move from the descriptor: 7 goes to
        // 0x10009020, the descriptor address masked to 28 bits (0x0FFFFFFF) goes to 0x10009010,
        // and 257 goes to 0x10009000.
        ctx->SetS32(5, 2);
        ctx->SetS32(2, 301989888);
        ctx->SetS32(3, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 4096);
        ctx->SetS32(4, 268369920);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(2), ctx->GetU64(5));
        ctx->SetU64(3, ctx->GetU64(3) | 36896);
        ctx->SetS32(5, 7);
        ctx->SetS32(2, 268435456);
        ctx->SetU64(4, ctx->GetU64(4) | 65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        ctx->SetU64(4, ctx->GetU64(19) & ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | 36880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        ctx->SetS32(3, 268435456);
        ctx->SetU64(3, ctx->GetU64(3) | 36864);
        ctx->SetS32(4, 257);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        // Status is read right after the start write, and the counted poll runs only if bit 8 is
        // still set.
        ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetU64(2, ctx->GetU64(2) & 256);
        bool headerDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 268435456);
        if(!headerDone)
        {
            ctx->SetS32(4, 65536);
            ctx->SetU64(3, ctx->GetU64(3) | 36864);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            bool headerBusy;
            do
            {
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                bool timedOut1 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if(timedOut1)
                    goto L5;
                ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) & 256);
                headerBusy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while(headerBusy);
        }
        // Waits, using the same counter, until bit 1 of the 64-bit value at 0x12001000 is set; a
        // timeout goes to L6.
        ctx->SetS32(2, 301989888);
        ctx->SetU64(2, ctx->GetU64(2) | 4096);
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(3) & 2);
        bool transferReady = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 268435456);
        if(!transferReady)
        {
            ctx->SetS32(3, 301989888);
            ctx->SetS32(4, 65536);
            ctx->SetU64(3, ctx->GetU64(3) | 4096);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            bool notReady;
            do
            {
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                bool timedOut2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if(timedOut2)
                    goto L6;
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 2);
                notReady = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while(notReady);
            ctx->SetS32(2, 268435456);
        }
        // Writes 0x800000 to 0x10003C00 and 1 to 0x12001040 before any data is read back; the
        // success tail writes zero to both.
        ctx->SetS32(4, 8388608);
        ctx->SetU64(2, ctx->GetU64(2) | 15360);
        ctx->SetS32(3, 301989888);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) | 4160);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(2));
        // Quadwords counted in register 20, a multiple of 8, move in one programmed transfer. This
        // is skipped when fewer than 8 quadwords are needed.
        bool noBlocks = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(2, 268435456);
        if(!noBlocks)
        {
            ctx->SetS32(4, 268369920);
            ctx->SetU64(2, ctx->GetU64(2) | 36896);
            ctx->SetS32(5, 268435456);
            ctx->SetU64(4, ctx->GetU64(4) | 65535);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
            // The destination address is masked to its low 28 bits, as the descriptor address was.
            ctx->SetU64(4, ctx->GetU64(22) & ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(5) | 36880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
            ctx->SetS32(3, 268435456);
            ctx->SetU64(3, ctx->GetU64(3) | 36864);
            ctx->SetS32(4, 256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetU64(2, ctx->GetU64(2) & 256);
            bool blocksDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if(!blocksDone)
            {
                ctx->SetS32(3, 268435456);
                ctx->SetS32(4, 65536);
                ctx->SetU64(3, ctx->GetU64(3) | 36864);
                bool blocksBusy;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool timedOut3 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if(timedOut3)
                        goto L7;
                    ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetU64(2, ctx->GetU64(2) & 256);
                    blocksBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while(blocksBusy);
            }
        }
        // Leftover quadwords (register 18, 1..7) are copied one at a time from 0x10005000 to
        // destination + group*16. Before each read, the code waits until some bit of mask
        // 0x1F000000 in 0x10003C00 is set.
        bool noTailBlocks = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if(!noTailBlocks)
        {
            ctx->SetS32(9, 268435456);
            ctx->SetS32(8, 268435456);
            ctx->SetS32(2, ((int)ctx->GetU32(20) << 4));
            ctx->SetU64(9, ctx->GetU64(9) | 15360);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(22));
            ctx->SetS32(10, 520093696);
            ctx->SetU64(8, ctx->GetU64(8) | 20480);
            bool moreTail;
            do
            {
                // If the masked status is already non-zero, the quadword is read without entering
                // the counted poll, so data that is ready costs none of the shared limit.
                ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
                bool fifoHasData0 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, 268435456);
                if(!fifoHasData0)
                {
                    ctx->SetS32(7, 65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 15360);
                    ctx->SetS32(4, 520093696);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    bool fifoEmpty0;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1UL : 0UL);
                        bool timedOut4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        if(timedOut4)
                            goto L8;
                        ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        fifoEmpty0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    while(fifoEmpty0);
                }
                // Register 6 counts from 0 with a signed compare, and register 5 advances 16 bytes
                // per quadword.
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(18) ? 1UL : 0UL);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(2));
                moreTail = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 16);
            }
            while(moreTail);
        }
        // A partial quadword is read whole into the scratch quadword at the stack pointer. Only
        // its first register-17 bytes (1..15) are copied out, so nothing is written past the
        // data's end.
        bool noPartial = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 268435456);
        if(!noPartial)
        {
            ctx->SetS32(4, 520093696);
            ctx->SetU64(2, ctx->GetU64(2) | 15360);
            ctx->SetS32(3, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            bool fifoHasData1 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(3, 268435456);
            if(!fifoHasData1)
            {
                ctx->SetS32(5, 65536);
                ctx->SetU64(3, ctx->GetU64(3) | 15360);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                bool fifoEmpty1;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool timedOut5 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if(timedOut5)
                        goto L8;
                    ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    fifoEmpty1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while(fifoEmpty1);
                ctx->SetS32(3, 268435456);
            }
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(3) | 20480);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
            bool noPartialBytes = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
            if(!noPartialBytes)
            {
                // Byte i goes from stack offset i to destination offset (group + leftover)*16 + i;
                // in the example that is offsets 192..199.
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(18));
                ctx->SetS32(2, ((int)ctx->GetU32(2) << 4));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(22));
                bool moreBytes;
                do
                {
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(6));
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(17) ? 1UL : 0UL);
                    moreBytes = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                }
                while(moreBytes);
            }
            // Register 21 padding quadwords are read into the same scratch quadword and dropped,
            // and a count of zero or less skips this. In the example, 8 + 4 + 1 + 7 = 20 reads
            // match the rounded total.
            bool noDrain = ctx->GetS64(21) <= 0;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if(!noDrain)
            {
                ctx->SetS32(8, 268435456);
                ctx->SetS32(7, 268435456);
                ctx->SetU64(8, ctx->GetU64(8) | 15360);
                ctx->SetS32(9, 520093696);
                ctx->SetU64(7, ctx->GetU64(7) | 20480);
                bool moreDrain;
                do
                {
                    ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                    bool fifoHasData2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, 268435456);
                    if(!fifoHasData2)
                    {
                        ctx->SetS32(5, 65536);
                        ctx->SetU64(3, ctx->GetU64(3) | 15360);
                        ctx->SetS32(4, 520093696);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        bool fifoEmpty2;
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                            bool timedOut6 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            if(timedOut6)
                                goto L8;
                            ctx->SetS32(2, ((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                            fifoEmpty2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        while(fifoEmpty2);
                    }
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(21) ? 1UL : 0UL);
                    moreDrain = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                }
                while(moreDrain);
            }
        }
        // Success tail: zeroes 0x10003C00 and 0x12001040, passes the value saved in register 11 to
        // sub_00478560, writes 2 to 0x12001000, and copies the 16 bytes at 0x4A1B30 into
        // 0x10005000.
        ctx->SetS32(2, 268435456);
        ctx->SetS32(3, 301989888);
        ctx->SetU64(2, ctx->GetU64(2) | 15360);
        ctx->SetU64(3, ctx->GetU64(3) | 4160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(0));
        ctx->SetU64(31, 0x0041B324);
        sub_00478560(ctx, ram);
        ctx->SetS32(3, 301989888);
        ctx->SetS32(2, 2);
        ctx->SetU64(3, ctx->GetU64(3) | 4096);
        ctx->SetS32(5, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(2));
        ctx->SetS32(5, ctx->GetS32(5) + 6960);
        ctx->SetS32(3, 268435456);
        // Clearing register 2 makes the success result 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(3, ctx->GetU64(3) | 20480);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(3), ctx->GetVec(4));
    // L13 restores register 16 from offset 128; exits that already did so jump straight to L14.
    L13:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    L14:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The frame is popped only after every saved register is reloaded, and OnReturn then
        // receives the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
