using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// (0x00437118): appends the word in $5 to the buffer whose write pointer is held at $4+0x60C.
    /// The word is also recorded at $4+0x618, and the write pointer is advanced by 4.
    /// </summary>
    public static void sub_00437118(CpuContext* ctx, byte* ram)
    {
        // Nothing here limits the write pointer. Keeping it inside the 0x40000-byte buffer set up
        // by sub_00437188 is left to the caller.
        if (RuntimeDispatcher.CheckEntry(0x0043_7118, ctx, ram)) return;
        // $2 = write pointer at $4+0x60C
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x60Cu));
        // $4+0x618 = $5 (last appended word)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x618u, ctx->GetU32(5));
        // *write pointer = $5
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        // $2 = $2 + 4  (next write position)
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // Store advanced write pointer back to $4+0x60C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x60Cu, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437130): stores 0x5041B8 at $4+0x60, calls sub_00406838 with $5 = 0, and,
    /// if bit 0 of the incoming $5 was set, then calls sub_00437530 with the original $4.
    /// </summary>
    public static void sub_00437130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_7130, ctx, ram)) return;
        // Allocate 48-byte stack frame
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        // $2 = 0x500000
        ctx->SetS32(2, 0x500000);
        // Save s0 (GPR16) to frame
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // $2 = 0x500000 + 0x41B8
        ctx->SetS32(2, ctx->GetS32(2) + 0x41B8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // $16 = $5 + 0  (save incoming a1 in $16)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // $17 = $4 + 0  (save incoming a0 in $17)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // *($17 + 0x60) = 0x5041B8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x60u, ctx->GetU32(2));
        // $31 is set to the address after the original call site so the callee's return goes back
        // here.
        ctx->SetU64(31, (ulong)0x43715CL);
        // $5 = 0 + 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // jal FUN_00406838  (0x00406838)
        sub_00406838(ctx, ram);
        // $16 = $16 & 1  (isolate bit 0 of incoming a1)
        ctx->SetU64(16, ctx->GetU64(16) & 0x1ul);
        // The test must be taken before $16 is restored from the frame, because the restore
        // overwrites the isolated bit.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // Restore s0 from frame
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // if bit 0 was set: call sub_00437530
        if (!b)
        {
            // jal FUN_00437530  (0x00437530)
            ctx->SetU64(31, (ulong)0x437170L);
            // $4 = $17 + 0  (original a0)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // With bit 0 set, the object in $4 is passed to sub_00437530 after sub_00406838 has
            // run, so the object must not be touched afterwards.
            sub_00437530(ctx, ram);
            // Restore S0 after the call
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        }
        // Restore S1 (GPR17) from frame
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Restore RA (GPR31) from frame
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // Free stack frame
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437188): initialises the object at $4. Calls sub_00405ED0 with the word at 0x4A0728
    /// and stores the result at +0x00, stores $5 at +0x0C, increments +0x20, fills the four words
    /// from +0x30 down to +0x24 with 0xFF, clears the bookkeeping fields, sets +0x44 to -1 and
    /// +0x618 to 0x01000101, then allocates a 0x40000-byte buffer through sub_003BF780/sub_003BFC60
    /// and stores it at +0x60C and +0x5FC. Finally calls through the pointer at (+0x60)+0x2AC with
    /// $4 adjusted by the signed halfword at (+0x60)+0x2A8.
    /// </summary>
    public static void sub_00437188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_7188, ctx, ram)) return;

        // --- Prologue ---
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetS32(2, 0x4A0000);  // $v0 = 0x4A0000
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));  // $3 = $5
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // $16 = $4 (object)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x728u));  // word at 0x4A0728

        ctx->SetU64(31, (ulong)0x4371ACL);
        // $16 is callee-saved, so the object pointer is still valid after sub_00405ED0 returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));  // object+0x0C = $5
        sub_00405ED0(ctx, ram);
        // --- Core body ---
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));   // object+0x00 = result
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80u, ctx->GetU32(3));   // result+0x50 = 1
        ctx->SetS32(6, 0xFF);                              // $6 = 0xFF

        ctx->SetS32(5, 3);
        ctx->SetS32(4, ctx->GetS32(16) + 48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));   // $2 = object+0x20
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));    // $3 = object+0x00
        ctx->SetS32(2, ctx->GetS32(2) + 1);                // $v0 = $v0 + 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));   // object+0x20 = $v0
        // $3 is object+0x00, the structure sub_00405ED0 just returned, so this clears its +0x48.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 72u, ctx->GetU32(0));    // ($3)+0x48 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));    // object+0x04 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));    // object+0x08 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));   // object+0x14 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));   // object+0x10 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528u, ctx->GetU32(0)); // object+0x5F8 = 0

        // --- Fill four words with 0xFF, walking down from object+0x30 ---
        bool b;
        // Four stores: $5 runs 3,2,1,0 and the loop ends when it reaches -1. They go to +0x30,
        // +0x2C, +0x28 and +0x24.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            b = ctx->GetS64(5) >= 0;
            ctx->SetS32(4, ctx->GetS32(4) + -4);
        }
        while (b);

        // 0x100 << 16 = 0x01000000; OR 0x101 gives 0x01000101. This is the starting value of
        // +0x618, which sub_00437118 overwrites with each appended word.
        ctx->SetS32(2, 0x100 << 16);                // $v0 = 0x1000000
        ctx->SetS32(3, -1);                         // $3 = -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));   // object+0x34 = 0
        ctx->SetU64(2, ctx->GetU64(2) | 0x101ul);   // $v0 |= 0x101
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));   // object+0x38 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));   // object+0x3C = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1520u, ctx->GetU32(0)); // object+0x5F0 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1524u, ctx->GetU32(0)); // object+0x5F4 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528u, ctx->GetU32(0)); // object+0x5F8 = 0
        // Head +0x600 and tail +0x604 must start at 0, because sub_00437368 treats a zero head or
        // tail as an empty list.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1536u, ctx->GetU32(0)); // object+0x600 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1540u, ctx->GetU32(0)); // object+0x604 = 0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(3));   // object+0x44 = -1

        ctx->SetU64(31, (ulong)0x437240L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1560u, ctx->GetU32(2));  // object+0x618 = 0x1000101
        sub_003BF780(ctx, ram);

        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // $4 = $v0
        ctx->SetS32(6, 16);                          // $6 = 16
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));    // $7 = 0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));    // $8 = 0
        ctx->SetU64(31, (ulong)0x437258L);
        ctx->SetS32(5, 0x4_0000);                    // $5 = 0x4_0000
        // Requests 0x40000 bytes aligned to 16 from the allocator sub_003BF780 returned, the same
        // call shape used by sub_004374F0.
        sub_003BFC60(ctx, ram);

        // --- Store the new buffer and dispatch through the table at object+0x60 ---
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));       // $3 = object+0x60
        ctx->SetS32(5, 1);
        // Write pointer and start both point at the new buffer, so the used size (+0x60C - +0x5FC)
        // starts at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548u, ctx->GetU32(2));  // object+0x60C = $v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1532u, ctx->GetU32(2));  // object+0x5FC = $v0
        // The target's $4 is the object plus a signed 16-bit offset from the table, with $5 = 1.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2A8u));    // $4 = sign-ext(table+0x2A8)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2AC));            // $2 = table+0x2AC
        // The target is captured before $4 and $31 are set for the call.
        uint callSite = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x437278L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // $4 = object + adjustment
        RuntimeDispatcher.CallIndirect(callSite, ctx, ram);

        // --- Epilogue ---
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));  // restore $16
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437288): finishes the object at $4. Calls sub_00429688, then sub_003BE390 on the
    /// structure at +0x00 and on that structure + 24, marks it, allocates a block of
    /// (+0x60C - +0x5FC) bytes, packs the chain at +0x5FC into it via sub_00437420, records the
    /// block, its size and the list head in the structure at +0x00, releases the old buffer
    /// at +0x5FC through sub_003BFF60, and sets (+0x00)+0x50 to 1.
    /// </summary>
    public static void sub_00437288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_7288, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -0x40);                        // $29 = $29 + -0x40
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));  // save $16
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                 // $16 = $4 (object)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17)); // save $17
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18)); // save $18
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));   // save RA
        ctx->SetU64(31, (ulong)0x4372A8L);
        // The 1 is kept in callee-saved $18 so it survives the calls. It is stored at
        // (+0x00)+0x4C, +0x10 and (+0x00)+0x50.
        ctx->SetS32(18, 1);                                               // $18 = 1
        sub_00429688(ctx, ram);

        ctx->SetU64(31, (ulong)0x4372B0L);
        // object+0x00 is reloaded after each call rather than kept in $4, which the callee does
        // not preserve.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u)); // $4 = object+0x00
        sub_003BE390(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u)); // $4 = object+0x00
        ctx->SetU64(31, (ulong)0x4372BCL);
        ctx->SetS32(4, ctx->GetS32(4) + 24);                              // $4 += 24
        sub_003BE390(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4Cu, ctx->GetU32(18));   // (object+0x00)+0x4C = 1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x44u)); // $2 = object+0x44
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // +0x44 starts at -1 in sub_00437188, so an unchanged object records 0 here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x6Cu, ctx->GetU32(2));    // (object+0x00)+0x6C = $2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetU32(18));  // object+0x10 = 1

        // $17 = used size of the buffer (write pointer - start)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60Cu));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5FCu));
        ctx->SetU64(31, (ulong)0x4372E8L);
        // Used size = write pointer - buffer start. After ten words appended by sub_00437118 this
        // is 40 bytes.
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(2));
        sub_003BD8E0(ctx, ram);

        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                 // $7 = 0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));                 // $8 = 0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                // $5 = size
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                 // $4 = sub_003BD8E0 result
        ctx->SetU64(31, (ulong)0x437300L);
        ctx->SetS32(6, 16);                                               // $6 = 16
        sub_003BFC60(ctx, ram);

        // Pack the chain at object+0x5FC into the new block
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5FCu));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));                 // $6 = new block
        ctx->SetU64(31, (ulong)0x437314L);
        // The new block is saved in the object because $2 is overwritten by sub_00437420's return
        // value. It is read back from +0x5F4 below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x5F4u, ctx->GetU32(2));  // object+0x5F4 = new block
        sub_00437420(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        // $2 is the total byte count returned by sub_00437420.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x74u, ctx->GetU32(2));    // (object+0x00)+0x74 = packed count
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5F4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x78u, ctx->GetU32(2));    // (object+0x00)+0x78 = new block
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x600u));
        ctx->SetU64(31, (ulong)0x437338L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x7Cu, ctx->GetU32(2));    // (object+0x00)+0x7C = object+0x600
        // sub_003BF780's result is passed to sub_003BFF60 as $4, with the old buffer start in $5.
        sub_003BF780(ctx, ram);

        // Release the old buffer
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5FCu));
        ctx->SetU64(31, (ulong)0x437344L);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);

        // $2 must be loaded through $16 before $16 is restored, because the restore replaces the
        // object pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));  // restore $16
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x50u, ctx->GetU32(18));   // (object+0x00)+0x50 = 1
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));  // restore $17
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));  // restore $18
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));    // restore RA
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);                         // $29 = $29 + 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437368): allocates a block of ($5 rounded up to 16) + 16 bytes through
    /// sub_003BD8E0/sub_003BFC60, links it into the list whose head is at $4+0x600 and tail at
    /// $4+0x604, zeroes the bytes from $5 up to the rounded size in the payload, and returns the
    /// payload address (block + 16).
    /// </summary>
    public static void sub_00437368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_7368, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        ctx->SetU64(2, ctx->GetU64(2) | 65520ul);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(18) + 15);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        // Rounds the size up to a multiple of 16 with the mask 0xFFFFFFF0 built above. 20 gives
        // 32, 32 stays 32, and 0 stays 0.
        ctx->SetU64(17, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x437398);

        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD8E0(ctx, ram);

        // $4 = sub_003BD8E0 result; request (rounded size + 16) bytes aligned to 16.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The 16 extra bytes are a header in front of the payload; its word at +0 is the link to
        // the next block.
        ctx->SetS32(5, ctx->GetS32(17) + 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4373B0);
        sub_003BFC60(ctx, ram);

        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                // $3 = new block

        // If the list is empty, the new block becomes its head.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x600u)); // $2 = head
        // A zero head means the list is empty, so the head is written only for the first block. A
        // tail is linked only when it isn't zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x600u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x604u)); // $2 = tail
        // Link the old tail to the new block.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) )
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x604u, ctx->GetU32(3)); // tail = new block
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));                           // $5 = requested size
        // The new block ends the list, so its link is cleared after the old tail has been pointed
        // at it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(0));     // new block's next = 0

        // Zero the padding bytes from the requested size up to the rounded size.
        ctx->SetU64(3, (ulong)(ctx->GetS64(5) < ctx->GetS64(17) ? 1 : 0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x604u));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        // Payload = block + 16. This is the value returned, not the block itself.
        ctx->SetS32(4, ctx->GetS32(2) + 16);                                  // $4 = payload address
        if (!b)
        {
            do
            {
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(17) ? 1 : 0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, 0);
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // $2 = payload address
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437420): walks the chain of blocks starting at $5 (next at +0, byte count at +4,
    /// quadword count at +12) and copies each block as whole quadwords to the buffer at $6.
    /// Trailing 0xFF bytes are dropped from a block's byte count, and each copied block's link
    /// is patched to point at the following copy. Returns the summed byte counts, plus one for
    /// each block with a nonzero quadword count.
    /// </summary>
    public static void sub_00437420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_7420, ctx, ram)) return;
        bool b = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b)
        {
            // An empty chain (null $5) returns 0 and copies nothing.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(11, 0xFF);
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            bool c = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(10, ctx->GetS32(9) + 1);
            if (!c)
            {
                ctx->SetS32(7, ctx->GetS32(5) + 8);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(7));
                // The last data byte sits at block+8+count-1; a count of 20 checks the byte at
                // block+27. Only a final 0xFF starts the trimming.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0xFFFF_FFFFu));
                if (!(ctx->GetU64(3) == ctx->GetU64(11)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                }
                else
                {
                    ctx->SetS32(8, 0xFF);
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    bool e;
                    do
                    {
                        // Each pass drops one byte and writes the shorter count back into the
                        // source block's +4, so the chain being read is changed too. The loop
                        // stops at the first byte that isn't 0xFF, or when the count reaches 0.
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                        bool d1 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(2));
                        if (d1)
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // $3 is now block+8 plus the old count, so offset -2 is the last byte
                        // under the new count.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0xFFFF_FFFEu));
                        e = ctx->GetU64(2) == ctx->GetU64(8);
                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    }
                    while (e);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            }
            ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            // $10 was set to the old total + 1 before the count was known, so the extra 1 is kept
            // only for blocks whose quadword count at +12 is nonzero.
            if (ctx->GetU64(2) != 0ul) { ctx->SetU64(9, ctx->GetU64(10)); }
            // Copies the quadword count + 1 quadwords from the block's own start, so the 16-byte
            // header goes with the data. For a count of 3 that is 4 quadwords, 64 bytes.
            ctx->SetS32(4, (int)ctx->GetU32(2) + 1);
            {
                bool f = (int)ctx->GetU64(4) <= 0;
                // The total adds the trimmed byte count, so trailing 0xFF bytes never reach the
                // return value.
                ctx->SetS32(9, (int)ctx->GetU64(9) + ctx->GetS32(3));
                if (!f)
                {
                    bool g;
                    do
                    {
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(4, (int)ctx->GetU64(4) + -1);
                        ctx->SetS32(7, ctx->GetS32(7) + 16);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(8), ctx->GetVec(2));
                        g = (int)ctx->GetU64(4) > 0;
                        ctx->SetS32(8, ctx->GetS32(8) + 16);
                    }
                    while (g);
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // The last block keeps the 0 link it was copied with. Only earlier copies get their
            // link rewritten.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            // The next copy starts right after this one: dest + count*16 + 16. For a count of 3
            // that is dest+64, written into the copy's word at +0.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(2, (int)ctx->GetU32(2) + 16);
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            b = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        }
        while (b);
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x004374F0): calls sub_003BD250, then sub_003BFC60 with its result in $4, the incoming
    /// $4 as the size in $5, alignment 16 in $6 and $7 = $8 = 0; returns that call's $2.
    /// </summary>
    public static void sub_004374F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_74F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x437504);
        // $4 is kept in $16 because the sub_003BD250 call does not preserve it. It becomes the
        // size passed to sub_003BFC60.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43751C);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// (0x00437530): calls sub_003BD250, then sub_003BFF60 with its result in $4 and the
    /// incoming $4 in $5.
    /// </summary>
    public static void sub_00437530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043_7530, ctx, ram)) return;

        // --- Prologue ---
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));

        ctx->SetU64(31, 0x437544);  // ra = return after jal
        // The block address is kept in $16 across sub_003BD250 and passed as $5 to sub_003BFF60,
        // mirroring the allocation in sub_004374F0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // save $4 in $16
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // $5 = original $4
        ctx->SetU64(31, 0x437550);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // $4 = sub_003BD250 result
        sub_003BFF60(ctx, ram);

        // --- Epilogue ---
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
