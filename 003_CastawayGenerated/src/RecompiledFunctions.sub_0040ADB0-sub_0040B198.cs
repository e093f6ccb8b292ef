/*
 * Routines that maintain an object passed in register 4. The object holds two word tables: one at
 * offset 56 with a byte count at 60, and one at 64 with a byte count at 68. It also points to
 * 80-byte records at 44 with a count at 48, and to 12-byte entries at 72 with a count at 76.
 * Register 2 carries results and 4 to 7 carry arguments, as in the MIPS convention the code
 * follows. sub_0040AF78 rebuilds both tables. sub_0040B0A0 and sub_0040B198 fill them,
 * sub_0040B158 and sub_0040B170 clear single slots, and sub_0040ADB0 and sub_0040AEA0 reset or
 * release what the object holds.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Clears the records listed at offset 44, hands each one to sub_003F95B8, calls sub_0040C610,
    /// then passes both tables to sub_003BFF60 and zeroes their pointers and counts.
    /// </summary>
    public static void sub_0040ADB0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before any frame is built or
        // any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x0040ADB0, ctx, ram)) return;
        // Register 29 is the stack pointer. The 80-byte frame keeps registers 16 to 19 as 128-bit
        // values and the return address in register 31, and they are reloaded from the same slots
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // The object pointer is kept in register 16 because register 4 is reused as a loop index
        // and as an argument to the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(16) + 44);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The record count sits 4 bytes past offset 44, at offset 48. A count of zero or less
        // skips the whole reset loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool bl0 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bl0)
        {
            // Register 18 keeps the address of offset 44 so the count can be re-read after each
            // call.
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(19, 80);
            // The multiply also writes LO and HI, so those registers stay in step with the
            // product. Register 3 gets the byte offset of record i, which starts at 0 * 80 = 0.
            long lo_hi = (long)ctx->GetS32(4) * (long)ctx->GetS32(19);
            ctx->LO = (ulong)(int)lo_hi; ctx->HI = (ulong)(int)(lo_hi >> 32);
            ctx->SetS32(3, (int)lo_hi);
            bool bl2;
            do
            {
                // The array base is read again on every pass, because sub_003F95B8 may change it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                ctx->SetS32(17, ctx->GetS32(4) + 1);
                // Register 4 now serves as the inner counter, so the next index is kept in
                // register 17 first.
                ctx->SetS32(4, 3);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                // These stores zero the words at offsets 4, 8, 12, 16 and 20 of the current
                // record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(5) + 40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
                bool bl1;
                // Clears four words going down from offset 40. Register 4 runs 3, 2, 1, 0 and then
                // -1, so offsets 40, 36, 32 and 28 are written before the loop exits.
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    bl1 = ctx->GetS64(4) >= 0L;
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                }
                while (bl1);
                // sub_003F95B8 gets the object in register 4, the record address still in register
                // 5, and zero in register 6.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0040AE34);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003F95B8(ctx, ram);
                // The count is read again after the call. The loop repeats while index + 1 is
                // below it, so with a count of 2 it runs for indexes 0 and 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                bl2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                long lo_hi2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)lo_hi2; ctx->HI = (ulong)(int)(lo_hi2 >> 32);
                ctx->SetS32(3, (int)lo_hi2);
            }
            while (bl2);
        }
        ctx->SetU64(31, 0x0040AE50);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        // sub_0040C610 receives the address of offset 44 inside the object.
        sub_0040C610(ctx, ram);
        ctx->SetU64(31, 0x0040AE58);
        // The value that sub_003BD250 returns is passed as the first argument of sub_003BFF60,
        // with the table pointer at offset 56 as the second. This happens even when that pointer
        // is zero.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetU64(31, 0x0040AE64);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // The pointer and its byte count are zeroed only after sub_003BFF60 has been given the old
        // pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
        ctx->SetU64(31, 0x0040AE70);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 60, (byte)ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        // The table at offset 64 goes through the same sequence, and then its count byte at 68 and
        // its pointer are zeroed.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
        ctx->SetU64(31, 0x0040AE7C);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 68, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the 12-byte entries at offset 72. It passes each nonzero word at entry offset 8 to
    /// sub_00412CE0 and zeroes it, then passes the array itself and zeroes the pointer and the
    /// count at offset 76.
    /// </summary>
    public static void sub_0040AEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040AEA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
        // If the pointer at offset 72 is zero, only the count is cleared.
        bool bl0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 is the entry index and starts at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bl0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
            bool bl1 = ctx->GetS64(2) <= 0L;
            // Register 19 holds a fixed base that is saved across the calls. Every call to
            // sub_00412CE0 gets register 19 - 16576 as its first argument.
            ctx->SetS32(19, 5832704);
            if (!bl1)
            {
                // Register 17 is the byte offset of the current entry and grows by 12 each pass,
                // so entry 2 is at offset 24.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                bool bl2;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    // A zero word at entry offset 8 skips the call, and only the count is re-read.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0040AEF4);
                        ctx->SetS32(4, (int)(ctx->GetS32(19) + -16576));
                        sub_00412CE0(ctx, ram);
                        // The base is reloaded after the call before offset 8 of the same entry is
                        // cleared.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    // The count at offset 76 is re-read on each pass. The loop runs while index <
                    // count, so a count of 3 visits indexes 0, 1 and 2.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                    bl2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                } while (bl2);
            }
            // After the entries, the array pointer itself becomes the second argument of the same
            // call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
            ctx->SetU64(31, 0x0040AF20);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + -16576));
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        }
        // The count is zeroed whether or not the array existed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns to its caller at once, after the entry check, without changing any register.
    /// </summary>
    public static void sub_0040AF70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040AF70, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rebuilds both tables. Register 4 is the object, and register 6 sets the count of the table
    /// at 56 (doubled); register 5 sets the count of the table at 64. Each old table is first
    /// passed to sub_003BFF60, and each new table is zeroed word by word.
    /// </summary>
    public static void sub_0040AF78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040AF78, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Registers 17 and 18 keep the two count arguments across the calls.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        // The old table at offset 56 is handed to sub_003BFF60 only when its pointer is nonzero.
        bool bl0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bl0)
        {
            ctx->SetU64(31, 0x0040AFA8);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            ctx->SetU64(31, 0x0040AFB4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
        }
        // The count byte is register 6 times 2, cut to 8 bits. For example 5 gives 10, while 200
        // gives 400, which is stored as 144.
        ctx->SetS32(2, (int)(ctx->GetU32(17) << 1));
        ctx->SetU64(31, 0x0040AFC4);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 60, (byte)ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        byte v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 60);
        ctx->SetZ32(5, v0);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0040AFD8);
        // The size passed to sub_003BFB58 is count * 4 bytes, with zero as the third argument. A
        // count of 10 asks for 40.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
        sub_003BFB58(ctx, ram);
        v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 60);
        ctx->SetZ32(3, v0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool bl1 = ctx->GetU64(3) == ctx->GetU64(0);
        // The pointer that sub_003BFB58 returns becomes the new table at offset 56. It is stored
        // before the clearing loop, which reads it from memory.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        if (!bl1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            // Zeroes words 0 to count - 1, re-reading the pointer and the count byte on each pass.
            // A count of zero skips the loop.
            do
            {
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 60);
                ctx->SetZ32(2, v0);
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            } while (true);
        }
        // The table at offset 64 is handled the same way. Its count byte at 68 is register 5 taken
        // as it is, with no doubling, so 3 requests 12 bytes and zeroes three words.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0040B024);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
            ctx->SetU64(31, 0x0040B030);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x0040B03C);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 68, (byte)ctx->GetU32(18));
        sub_003BD250(ctx, ram);
        v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 68);
        ctx->SetZ32(5, v0);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0040B050);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
        sub_003BFB58(ctx, ram);
        v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 68);
        ctx->SetZ32(3, v0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool bl2 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(2));
        if (!bl2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
            do
            {
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 68);
                ctx->SetZ32(2, v0);
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
            } while (true);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the record sets of the objects in registers 4 and 5 match, and
    /// stores the second object at index register 6 of the first object's table at 64. Otherwise it
    /// returns 0 and stores nothing.
    /// </summary>
    public static void sub_0040B0A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B0A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        // The record counts at offset 24 must be equal before any record is compared.
        bool bl0 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        bool mismatch = !bl0;
        if (!mismatch)
        {
            // A count of zero or less skips the comparison and counts as a match.
            bool bl1 = ctx->GetS64(4) <= 0L;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bl1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                // Both walks start at offset 44 of the first record in the array that offset 20
                // points to, and compare one word per record.
                ctx->SetS32(5, ctx->GetS32(3) + 44);
                ctx->SetS32(4, ctx->GetS32(2) + 44);
                bool bl2;
                do
                {
                    // Stops at the first record pair whose words differ.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    bool differs = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    if (differs)
                    {
                        mismatch = true;
                        break;
                    }
                    // Each step moves both addresses on by 80 bytes, the record size. With a count
                    // of 2, record offsets 44 and 124 are compared.
                    ctx->SetS32(4, ctx->GetS32(4) + 80);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                    bl2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 80);
                } while (bl2);
            }
            if (!mismatch)
            {
                // When the word at offset 48 of the first object is zero, the object is first
                // passed to sub_003FAFB0 and then to sub_0040B208, before the table pointer at 64
                // is read.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
                }
                else
                {
                    ctx->SetU64(31, 0x0040B124);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003FAFB0(ctx, ram);
                    ctx->SetU64(31, 0x0040B12C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0040B208(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
                }
                // The slot address is table + index * 4, so index 3 writes at offset 12. The
                // result is set to 1 before the store.
                ctx->SetS32(3, (int)(ctx->GetU32(18) << 2));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            }
        }
        if (mismatch)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the slot at index register 5 of the table at offset 64, with no bounds check. Index 3
    /// clears the word 12 bytes into the table.
    /// </summary>
    public static void sub_0040B158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B158, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the slot at index register 5 of the table at offset 56, but only when that index is
    /// below the count byte at 60.
    /// </summary>
    public static void sub_0040B170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B170, ctx, ram)) return;
        byte v0 = (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 60);
        ctx->SetZ32(2, v0);
        // The count byte is zero-extended, so a count of zero leaves every index uncompared and
        // nothing is written.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        bool bl0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
        if (!bl0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads two indexes from the list at register 5. Each index that is not -1 and whose slot in
    /// the table at 64 is nonzero has that value moved into an empty slot of the table at 56, and
    /// the source slot is then zeroed.
    /// </summary>
    public static void sub_0040B198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B198, ctx, ram)) return;
        // The destination offset is register 6 * 8, so each group owns two words. Group 3 covers
        // the words at byte offsets 24 and 28.
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 3));
        ctx->SetS32(10, -1);
        // Register 9 counts down from 1. The loop test sees 0 after the first pass and -1 after
        // the second, so exactly two list entries are read.
        ctx->SetS32(9, 1);
        bool bl1;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(9, ctx->GetS32(9) + -1);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // An entry of -1 marks an unused position and is skipped.
            bool bl0 = ctx->GetU64(2) == ctx->GetU64(10);
            ctx->SetS32(8, (int)(ctx->GetU32(2) << 2));
            if (!bl0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // A zero source slot leaves the destination as it is.
                if (!(ctx->GetU64(7) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // The move happens only into an empty destination word. An occupied one keeps
                    // its value, and the source slot is left as it was.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
                        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    }
                }
            }
            bl1 = ctx->GetS64(9) >= 0L;
            // The destination offset moves on one word per pass, even when the entry was skipped.
            ctx->SetS32(6, ctx->GetS32(6) + 4);
        } while (bl1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
