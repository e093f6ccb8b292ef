/*
 * Routines that each mirror one guest function over a register file (ctx, registers by number) and
 * a flat RAM array: each enters through RuntimeDispatcher.CheckEntry and leaves through OnReturn
 * with register 31. Their records share one layout: word 0x00 holds the second argument, 0x04 an
 * owned sub-object, 0x08 next, 0x0C previous and 0x10 a signed key. sub_00392560 builds such a
 * record and fills its sub-object through sub_003924D8. sub_003926D8 inserts a record in key
 * order, using sub_00392688 to search, sub_00392790 to unlink and free a record with the same key,
 * and sub_00392770 to link. sub_00392600 frees a whole chain.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00392458 at 00392458
    public static void sub_00392458(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped; otherwise the code below runs
        // with register 29 as the stack pointer into guest RAM.
        if (RuntimeDispatcher.CheckEntry(0x00392458, ctx, ram)) return;
        // Opens a 48-byte frame. Registers 16 and 17 are saved as 128-bit values at +0x20 and
        // +0x10 and register 31 at +0, because this routine overwrites them and makes calls; the
        // epilogue restores them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // 00392458
        // Register 2 gets its value in two steps, 5177344 here plus 17464 two lines later, 5194808
        // in total, which is then stored into the object at offset 8.
        ctx->SetS32(2, 5177344); // 00392464
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(16)); // 00392470
        ctx->SetS32(2, ctx->GetS32(2) + 17464); // 00392478
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(17)); // 00392480
        // The second argument is copied into register 16, which is kept across the calls below, so
        // its bit 0 can still be tested after register 5 has been reused for call arguments.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // 00392488
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31)); // 0039248c
        // Register 17 keeps the object pointer from register 4 across both calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // 00392494
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008, ctx->GetU32(2)); // 00392498
        // The first call gets the object's address plus 12 in register 4 and the value 2 in
        // register 5.
        ctx->SetS32(4, ctx->GetS32(17) + 12); // 0039249c
        // Register 31 is set before each call, mirroring the link register that a call writes.
        ctx->SetU64(31, 3744904); // 003924a0
        ctx->SetS32(5, 2); // 003924a8
        sub_003A2478(ctx, ram); // 003924ac
        // The second call gets the object itself, with zero from the zero register in register 5.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // 003924b0
        ctx->SetU64(31, 3744916); // 003924b4
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 003924bc
        sub_003ACCC8(ctx, ram); // 003924c0
        // Only bit 0 of the original second argument decides whether sub_003AD028 runs. For
        // example, an argument of 3 masks to 1 and makes the call, while 2 masks to 0 and skips
        // it.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul); // 003924c4
        ctx->SetS32(2, 5439488);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // 003924cc
            // The address 5439488 + 0xffff991c wraps in 32-bit unsigned arithmetic to the base
            // minus 0x66E4, so this loads a word just below the base; sub_00392560 reads the word
            // 4 bytes lower from the same base.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c)); // 003924d0
            ctx->SetU64(31, 3744944); // 003924d4
            // The call gets the loaded word in register 4, the object in register 5 and 104 in
            // register 6.
            ctx->SetS32(6, 104); // 003924dc
            sub_003AD028(ctx, ram); // 003924e0
        }
        // The epilogue reloads registers 16, 17 and 31 from the frame and releases its 48 bytes
        // before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020)); // 003924ec
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 003924f4
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 003924f8
        ctx->SetS32(29, ctx->GetS32(29) + 48); // 003924fc
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 00392500
    }
    // Function: sub_003924d8 at 003924d8
    public static void sub_003924D8(CpuContext* ctx, byte* ram)
    {
        // Uses no frame and makes no calls. Fills the record at register 4 from the source at
        // register 5, taking a halfword from register 6 and a word from register 7, and returns
        // the record in register 2.
        if (RuntimeDispatcher.CheckEntry(0x003924d8, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x00000018, (ushort)ctx->GetU32(6)); // 003924d8
        // The word at source+4 acts as a flag word. It is read again from memory before each test,
        // because register 2 is overwritten with the masked result each time.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004)); // 003924e0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000000, ctx->GetU32(7)); // 003924e4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000014, ctx->GetU32(2)); // 003924e8
        // Copies the halfword at source+0x38 to record+0x1A, zero-extended through register 3 and
        // truncated again on the store.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x00000038)); // 003924ec
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x0000001a, (ushort)ctx->GetU32(3)); // 003924f0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004)); // 003924f4
        ctx->SetU64(2, ctx->GetU64(2) & 4ul); // 003924f8
        // Register 6 now points at source+4, so later offsets from it are four bytes further into
        // the source than they look: +36 is source+40, +0x38 is source+0x3C and +0x2c is
        // source+0x30.
        ctx->SetS32(6, ctx->GetS32(5) + 4); // 003924fc
        // Flag bit 0x4 selects whether record+4 holds the address source+16 or zero; with flags
        // 0x0C it gets source+16.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, ctx->GetS32(5) + 16); // 00392504
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000004, ctx->GetU32(2)); // 00392510
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000004, ctx->GetU32(0)); // 00392508
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000)); // 00392514
        // Register 3 is computed first and then cleared when bit 0x8 is clear, so record+8 gets
        // source+40 or zero; flags 0x0C give source+40.
        ctx->SetS32(3, ctx->GetS32(6) + 36); // 00392518
        ctx->SetU64(2, ctx->GetU64(2) & 8ul); // 0039251c
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // 00392524
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000008, ctx->GetU32(3)); // 00392528
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000)); // 0039252c
        ctx->SetU64(2, ctx->GetU64(2) & 128ul); // 00392530
        // Register 5 defaults to zero, so record+0x0C stays zero unless bit 0x80 is set, in which
        // case it copies the word at source+0x3C; flags 0x0C give zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 00392538
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000038)); // 00392540
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000000c, ctx->GetU32(5)); // 00392544
        // FPU register 0 carries raw 32-bit bits and starts as zero. With bit 0x10 set it takes
        // the word at source+0x30 unchanged, and either value is stored to record+0x10. The
        // previous contents of FPU register 0 are lost.
        ctx->SetFpuBits(0, ctx->GetU32(0)); // 00392548
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000)); // 0039254c
        ctx->SetU64(2, ctx->GetU64(2) & 16ul); // 00392550
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0000002c)); // 00392558
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000010, ctx->GetFpuBits(0)); // 0039255c
        // Returns the record pointer in register 2; sub_00392560 stores it as the sub-object.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // 00392560
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 00392564
    }
    // Function: sub_00392560 at 00392560
    public static void sub_00392560(CpuContext* ctx, byte* ram)
    {
        // Initialises the record at register 4: word 0 comes from register 5 and word 0x10 from
        // register 7, the links at 8 and 0xC are cleared, and word 4 gets a newly filled
        // sub-object or zero. The record is returned in register 2.
        if (RuntimeDispatcher.CheckEntry(0x00392560, ctx, ram)) return;
        // An 80-byte frame saves registers 16 to 19 and 31, which carry the arguments across the
        // two calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // 00392560
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(16)); // 00392568
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(17)); // 0039256c
        // Registers 16 to 19 keep the record, the source and the arguments from registers 6 and 8
        // so they are still available after sub_003AD6B8 returns.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // 00392574
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(18)); // 00392578
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // 0039257c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(19)); // 00392580
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // 00392588
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31)); // 0039258c
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0)); // 00392594
        // The key in register 7 is stored before any call, so reusing register 7 later as an
        // argument does not affect it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010, ctx->GetU32(7)); // 00392598
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(17));
        // A sub-object is built only when the source is non-null and its first word equals 3; a
        // null source or any other value leaves word 4 zero.
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000)); // 003925a4
            ctx->SetS32(2, 3); // 003925a8
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // Register 4 is loaded from the same base as in sub_00392458, minus 0x66E8 after
                // the wrap, and register 5 gets 28. The call's result in register 2 becomes the
                // target record for sub_003924D8.
                ctx->SetS32(2, 5439488); // 003925b4
                ctx->SetS32(5, 28); // 003925b8
                ctx->SetU64(31, 3745204); // 003925bc
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9918)); // 003925c4
                sub_003AD6B8(ctx, ram); // 003925c8
                // sub_003924D8 gets the new object as its target, the source, and the original
                // registers 6 and 8 as its halfword and word arguments. It returns the target,
                // which is stored at record+4.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 003925cc
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // 003925d0
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // 003925d4
                ctx->SetU64(31, 3745224); // 003925d8
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); // 003925e0
                sub_003924D8(ctx, ram); // 003925e4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(2)); // 003925e8
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(0)); // 003925f0
            }
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(0));
        }
        // The record is returned in register 2, and its next and previous links are cleared on
        // every path.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // 003925f8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(0)); // 003925fc
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000c, ctx->GetU32(0)); // 00392600
        // Restores the four saved registers and register 31 from the frame, then releases the 80
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040)); // 00392608
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030)); // 00392610
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020)); // 00392618
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 00392620
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 00392624
        ctx->SetS32(29, ctx->GetS32(29) + 80); // 00392628
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0039262c
    }
    // Function: sub_00392600 at 00392600
    public static void sub_00392600(CpuContext* ctx, byte* ram)
    {
        // Frees every record in the chain that starts at the next link (offset 8) of the head
        // pointed to by the word at register 4.
        if (RuntimeDispatcher.CheckEntry(0x00392600, ctx, ram)) return;
        // Uses a 48-byte frame. Registers 16 (current node) and 17 (next node) are saved because
        // the loop makes calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // 00392600
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(16)); // 00392608
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(17)); // 0039260c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31)); // 00392610
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000)); // 00392614
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008)); // 00392618
        // An empty chain only restores register 16 here; registers 17 and 31 are restored on the
        // shared path below.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020)); // 00392638
        }
        else
        {
            do
            {
                // The next link is read first, because the node's fields are zeroed below and the
                // node is then passed to sub_0038D2F8.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008)); // 0039263c
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004)); // 00392640
                    // Clears the node's word 0 and both links before the node is released.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(0)); // 00392644
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(0)); // 00392648
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000c, ctx->GetU32(0)); // 00392654
                    // A non-null sub-object has its first three words cleared and is passed to
                    // sub_0038D2C8 with 28 in register 5, after which record+4 is reset to zero.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0039265c
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000, ctx->GetU32(0)); // 00392660
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004, ctx->GetU32(0)); // 00392664
                        ctx->SetS32(5, 28); // 00392668
                        ctx->SetU64(31, 3745364); // 0039266c
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008, ctx->GetU32(0)); // 00392674
                        sub_0038D2C8(ctx, ram); // 00392678
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(0)); // 0039267c
                    }
                    // Each node is passed to sub_0038D2F8 with 20, then the loop follows the saved
                    // next pointer until it is zero. A chain of three records makes three
                    // sub_0038D2F8 calls and one sub_0038D2C8 call per record that has a
                    // sub-object.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 00392684
                    ctx->SetU64(31, 3745380); // 00392688
                    ctx->SetS32(5, 20); // 00392690
                    sub_0038D2F8(ctx, ram); // 00392694
                }
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // 00392698
            }
            while (ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020)); // 003926a4
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 003926ac
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 003926b4
        ctx->SetS32(29, ctx->GetS32(29) + 48); // 003926b8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003926bc
    }
    // Function: sub_00392688 at 00392688
    public static void sub_00392688(CpuContext* ctx, byte* ram)
    {
        // Searches, without a frame, the chain that starts after the head pointed to by the word
        // at register 4, and assumes ascending keys. It writes to the slot at register 6 the last
        // node whose key is below register 5, or the head, and writes to the slot at register 7
        // the node whose key equals register 5, or zero.
        if (RuntimeDispatcher.CheckEntry(0x00392688, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000)); // 00392688
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008)); // 0039268c
        // Register 8 is the predecessor. It starts at the head itself, so a target below every key
        // yields the head.
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0)); // 00392694
        while (true)
        {
            // Reaching the end of the chain means no key is greater than or equal to the target,
            // so no match is reported.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000000, ctx->GetU32(0)); // 003926b8
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000010)); // 003926a0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 003926a4
            // Keys are compared as signed values after sign extension, so negative keys sort
            // first. Register 4 now holds the key, so callers must reload it afterwards.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0)); // 003926a8
            // A smaller key advances the scan: the node becomes the predecessor and the scan moves
            // to its next link.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0)); // 003926b0
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000008)); // 00392698
                continue;
            }
            // The node where the scan stops is reported only when its key equals the target.
            // Example: keys 2, 5, 9 with target 5 give predecessor 2 and match 5; target 6 gives
            // predecessor 5 and no match, because 9 differs from 6.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000000, ctx->GetU32(0));
            }
            else if (ctx->GetU64(4) != ctx->GetU64(5))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000000, ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000000, ctx->GetU32(3)); // 003926bc
            }
            break;
        }
        // The predecessor is written on every path, including an empty chain, where it is the
        // head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000, ctx->GetU32(8)); // 003926c0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003926c4
    }
    // Function: sub_003926d8 at 003926d8
    public static void sub_003926D8(CpuContext* ctx, byte* ram)
    {
        // Inserts the record at register 5 into the container at register 4 in key order, first
        // unlinking and freeing any record that already has the same key.
        if (RuntimeDispatcher.CheckEntry(0x003926d8, ctx, ram)) return;
        // Uses an 80-byte frame that holds the search's result slots, predecessor at sp+0 and
        // match at sp+4, with registers 16 to 18 saved at 0x40 to 0x20 and register 31 at 0x10.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // 003926d8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(16)); // 003926e0
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // 003926e4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(17)); // 003926e8
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // 003926f0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(18)); // 003926f4
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // 003926f8
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU64(31)); // 003926fc
        // Register 18 keeps the address of the match slot so the second search can reuse it.
        ctx->SetS32(18, ctx->GetS32(29) + 4); // 00392700
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // 00392704
        ctx->SetU64(31, 3745544); // 00392708
        // The new record's key at offset 0x10 is the search target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010)); // 00392710
        sub_00392688(ctx, ram); // 00392714
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004)); // 00392718
        // When no existing record has this key, the new record is linked straight after the
        // predecessor.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000)); // 00392728
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 0039277c
            ctx->SetU64(31, 3745620); // 00392780
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // 00392788
            sub_00392770(ctx, ram); // 0039278c
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040)); // 00392790
        }
        else
        {
            // A record with the same key, still in register 5, is unlinked and freed by
            // sub_00392790. The search then runs again to refill both slots before the new record
            // is linked.
            ctx->SetU64(31, 3745564); // 0039272c
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 00392734
            sub_00392790(ctx, ram); // 00392738
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010)); // 0039273c
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 00392744
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // 00392748
            ctx->SetU64(31, 3745584); // 0039274c
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // 00392754
            sub_00392688(ctx, ram); // 00392758
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000)); // 0039275c
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 00392760
            ctx->SetU64(31, 3745600); // 00392764
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // 0039276c
            sub_00392770(ctx, ram); // 00392770
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040)); // 00392774
        }
        // The shared epilogue restores registers 17, 18 and 31 and releases the frame; register 16
        // was already restored on each branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030)); // 00392798
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020)); // 003927a0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 003927a8
        ctx->SetS32(29, ctx->GetS32(29) + 80); // 003927ac
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003927b0
    }
    // Function: sub_00392770 at 00392770
    public static void sub_00392770(CpuContext* ctx, byte* ram)
    {
        // Links the record at register 6 directly after the node at register 5 in a doubly linked
        // chain, with next at +8 and previous at +0xC, without using a frame or making calls.
        if (RuntimeDispatcher.CheckEntry(0x00392770, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008)); // 00392770
        // The new record takes the predecessor's old successor as its next and the predecessor as
        // its previous, and that successor, if any, is pointed back at the new record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0000000c, ctx->GetU32(5)); // 00392774
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000008, ctx->GetU32(2)); // 00392780
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000000c, ctx->GetU32(6)); // 0039277c
        }
        // The predecessor is reread through the new record's previous link, and its next link is
        // updated last. Example: inserting N after A when A was followed by B gives A, N, B going
        // forward and B, N, A going backward.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0000000c)); // 00392784
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008, ctx->GetU32(6)); // 00392788
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0039278c
    }
    // Function: sub_00392790 at 00392790
    public static void sub_00392790(CpuContext* ctx, byte* ram)
    {
        // Unlinks the record at register 5 from its chain, then frees the record and its
        // sub-object in the same way sub_00392600 frees each node.
        if (RuntimeDispatcher.CheckEntry(0x00392790, ctx, ram)) return;
        // A 32-byte frame saves register 16 (the record) and register 31 across the two release
        // calls.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // 00392790
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(16)); // 00392798
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31)); // 0039279c
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // 003927a4
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000c)); // 003927a8
        // With no previous link, no predecessor is updated; otherwise the predecessor's next link
        // is set to skip over the record.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008)); // 003927b8
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008)); // 003927c0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008, ctx->GetU32(2)); // 003927c4
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008)); // 003927c8
        }
        // The successor, if any, takes over the record's previous link.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000c)); // 003927cc
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000000c, ctx->GetU32(2)); // 003927d0
        }
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 003927e4
        }
        else
        {
            // Clears the record's word 0 and links, then releases the sub-object with 28 and the
            // record with 20, as sub_00392600 does.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004)); // 003927e8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(0)); // 003927ec
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(0)); // 003927f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000c, ctx->GetU32(0)); // 003927fc
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 00392804
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000, ctx->GetU32(0)); // 00392808
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004, ctx->GetU32(0)); // 0039280c
                ctx->SetS32(5, 28); // 00392810
                ctx->SetU64(31, 3745788); // 00392814
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008, ctx->GetU32(0)); // 0039281c
                sub_0038D2C8(ctx, ram); // 00392820
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(0)); // 00392824
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 0039282c
            ctx->SetU64(31, 3745804); // 00392830
            ctx->SetS32(5, 20); // 00392838
            sub_0038D2F8(ctx, ram); // 0039283c
            // Restores register 16; register 31 and the frame are restored below for both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010)); // 00392840
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 00392848
        ctx->SetS32(29, ctx->GetS32(29) + 32); // 0039284c
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 00392850
    }
}
