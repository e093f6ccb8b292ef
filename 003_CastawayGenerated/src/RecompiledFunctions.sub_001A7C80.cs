/*
 * Runs one routine on the emulated CPU state: ctx holds the registers and ram the memory,
 * arguments arrive in registers 4 to 7, register 29 is the stack pointer and register 31 the
 * return address. It takes the object passed in register 4 and builds two 36-byte records on its
 * stack. Each record is appended to the list at object+240, either copied in place or handed to
 * sub_001D0388, and a chain of calls then runs on the object and two global words. When the words
 * at object+16 and +20 are both non-zero, it also appends a 108-byte record to the list at
 * object+272, picks a mode from three predicate calls, stores the result of sub_00110880 at
 * object+1520 and resets fields +1504 and +1524. Every exit leaves through one shared epilogue
 * that restores the saved registers and the stack.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001A7C80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine returns at once, before the
        // frame is allocated or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x001A7C80u, ctx, ram)) return;
        // Allocates a 336-byte frame. Registers 16 to 22 are saved as full 128-bit values at
        // sp+224..sp+320 and register 31 at sp+208; the epilogue after L5 reads them back from the
        // same slots, so these offsets must stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        // Register 17 keeps the incoming object from register 4 for the whole routine; it is
        // copied only after its old value has been saved at sp+304.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // Each call is preceded by loading register 31 with the address to resume at, the same
        // register the epilogue passes to OnReturn.
        ctx->SetU64(31, 0x001A7CB0ul);
        // Register 16 is set to the list header at object+240 so the room check after the calls
        // can read its +4 and +8 words.
        ctx->SetS32(16, ctx->GetS32(17) + 240);
        sub_0020F258(ctx, ram);
        ctx->SetU64(31, 0x001A7CB8ul);
        // The first 36-byte record lives at sp+0: sub_001E1888 gets its address, then sub_001E1908
        // gets the same address with 6 in register 5.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E1888(ctx, ram);
        // Builds float bits in register 1 from an upper-half constant OR'd with 0xCC77 and moves
        // them unchanged into FPU register 0.
        ctx->SetS32(1, 841678848);
        ctx->SetU64(1, ctx->GetU64(1) | 0xCC77ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, 6);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A7CD4ul);
        // The float bits are written to record field +24 before sub_001E1908 runs, so that call
        // already sees the value in place.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
        sub_001E1908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // The list has room when the word at +4 is below the word at +8, compared unsigned; for
        // example +4 = 0x1000 and +8 = 0x1024 leaves room for exactly one 36-byte record.
        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
        bool hasFreeSlot = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is loaded before the branch so both paths see it; the in-place path derives
        // the slot's header word 0x4B8000 from it by adding -32768.
        ctx->SetS32(2, 4980736);
        if (hasFreeSlot)
        {
            // In-place append: the write address is taken from +244 (the list's +4 word), advanced
            // by 36 and stored back before the record is copied to the old address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
            ctx->SetS32(5, ctx->GetS32(2) + -32768);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(21, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + 36);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244u, ctx->GetU32(3));
            // Word 0 of the slot gets the constant in register 5 instead of the record's own first
            // word; halfword +4 and words +8..+32 are then copied, and bytes 6 and 7 of the slot
            // are not written.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(5));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(0));
            goto L0;
        }
        // No room: sub_001D0388 gets the list header in register 4, the word read from +4 in
        // register 5 and the record address in register 6.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A7D58ul);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001D0388(ctx, ram);
        // Registers 21 and 19 get the same 0x4C0000 the in-place path sets, so the code after L0
        // sees them alike on both paths.
        ctx->SetS32(21, 4980736);
        ctx->SetS32(19, 4980736);
    L0:
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x001A7D6Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E1888(ctx, ram);
        ctx->SetS32(1, 841678848);
        ctx->SetU64(1, ctx->GetU64(1) | 0xCC77ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, 6);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A7D88ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(0));
        sub_001E1908(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(17) + 240);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
        // Register 18 keeps the list header address for the length computation after L1.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
            // The slot's header word is register 19 minus 32768, the same 0x4B8000 used for the
            // first record; the remaining fields come from sp+52..sp+80.
            ctx->SetS32(3, ctx->GetS32(19) + -32768);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 36);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 52u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(0));
            goto L1;
        }
        // Fallback for the second record, with the same register roles as the first call to
        // sub_001D0388.
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A7E08ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001D0388(ctx, ram);
    L1:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
        ctx->SetS32(2, 954400768);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(2, ctx->GetU64(2) | 0x8E39ul);
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetS32(5, 67);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
        ctx->SetS32(16, 5308416);
        {
            // Signed 32x32 multiply; HI and LO receive the high and low halves, and only the low
            // 32 bits continue in register 6.
            long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)((int)product);
            ctx->HI = (ulong)((int)(product >> 32));
            ctx->SetS32(6, (int)product);
        }
        // Shifts right arithmetically by 2 and subtracts 1; the shift left and right by 16 then
        // sign-extend the low 16 bits. Example: a low product of 40 gives 10, then 9, and stays 9;
        // a low product of 0 gives -1.
        ctx->SetS32(6, ctx->GetS32(6) >> 2);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        ctx->SetU64(31, 0x001A7E40ul);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // sub_00215D90 receives object+132 in register 4, 67 in register 5 and the computed value
        // in register 6.
        sub_00215D90(ctx, ram);
        // Register 16 now holds 0x510000, and adding 0xFFFFA6AC wraps modulo 2^32 to address
        // 0x50A6AC; the word there is passed with the object to sub_00204960.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFA6ACu));
        ctx->SetU64(31, 0x001A7E4Cul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00204960(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFA6ACu));
        ctx->SetU64(31, 0x001A7E58ul);
        // The same global word is passed again, now with the signed halfword at object+0x560, and
        // the result of sub_00251578 is kept in register 16.
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x560u));
        sub_00251578(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // Links the object into that result only once. When the word at result+24 is zero,
        // sub_001DD3D8 gets the object and the result, then the object's address is stored at +24,
        // so a later run with the same result skips the call.
        bool alreadyLinked = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!alreadyLinked)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001A7E74ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DD3D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(17));
            ctx->SetS32(2, 5308416);
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Reads the word at 0x50A6A8 (0x510000 plus the wrapped offset); register 22 keeps
        // 0x510000 so the same word can be read again at L4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A8u));
        ctx->SetU64(31, 0x001A7E8Cul);
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0032B528(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // When either the word at object+16 or the word at object+20 is zero, the field at +1520
        // is cleared and everything up to L5 is skipped, including the second list append.
        bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is set to register 21 minus 32736 before each test, because L5 stores it into
        // both stack records whichever path is taken.
        ctx->SetS32(2, ctx->GetS32(21) + -32736);
        if (!firstIsZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            bool secondIsSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(21) + -32736);
            if (secondIsSet)
            {
                goto L2;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1520u, ctx->GetU32(0));
        goto L5;
    L2:
        ctx->SetU64(31, 0x001A7EB4ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DD520(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001A7EC4ul);
            sub_00121820(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            goto L3;
        }
        ctx->SetU64(31, 0x001A7ED8ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DD478(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001A7EE8ul);
            sub_00121820(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 6);
            goto L3;
        }
        ctx->SetU64(31, 0x001A7EFCul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DD550(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001A7F0Cul);
            sub_00121820(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            goto L3;
        }
        ctx->SetU64(31, 0x001A7F20ul);
        sub_00121820(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
    L3:
        ctx->SetU64(31, 0x001A7F30ul);
        // The result of sub_00110880 is stored at object+1520 and read straight back as the target
        // object of the table call below.
        sub_00110880(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1520u, ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Indirect call through a table: the object's first word points to it, the signed halfword
        // at table+16 is added to the object address to form register 4, and the word at table+20
        // is the target. Register 5 carries the object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint fnTarget14 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001A7F50ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fnTarget14, ctx, ram);
        // Builds a 108-byte record at sp+96 with sub_001E19A0, then clears its word at +12
        // (sp+108).
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A7F60ul);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E19A0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(0));
        // The second list at object+272 uses the same room test as the first, but its slots are
        // 108 bytes.
        ctx->SetS32(4, ctx->GetS32(17) + 272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
        bool hasFreeEntry = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (hasFreeEntry)
        {
            // In-place append: the slot address at +276 advances by 108. Word 0 of the slot is set
            // to 0x4B7FE0 (0x4B0000 plus 32736), and the other words are copied from
            // sp+100..sp+200.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
            ctx->SetS32(2, ctx->GetS32(2) + 32736);
            // Registers 5 to 8 set up the copy loop below: source sp+176, destination slot+80,
            // counter 1 and end marker -1.
            ctx->SetS32(7, 1);
            ctx->SetS32(3, ctx->GetS32(4) + 108);
            ctx->SetS32(6, ctx->GetS32(4) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276u, ctx->GetU32(3));
            ctx->SetS32(5, ctx->GetS32(29) + 176);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(17) + 512);
            ctx->SetS32(19, 4784128);
            ctx->SetS32(20, 4784128);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 124u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72u, ctx->GetU32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76u, ctx->GetFpuBits(0));
            // The loop stops only when the counter equals -1, so a start of 1 copies two words,
            // sp+176 to slot+80 and sp+180 to slot+84.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetFpuBits(0));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            } while (ctx->GetU64(7) != ctx->GetU64(8));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104u, ctx->GetU32(2));
            // Word +40 is copied last; the slot ends up with every field of the record except word
            // 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(3));
            goto L4;
        }
        // No room: sub_001D0708 gets the list header, the word read from +4 and the record at
        // sp+96.
        ctx->SetU64(31, 0x001A8094ul);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001D0708(ctx, ram);
        // Registers 16, 19 and 20 get the same values as on the in-place path (object+512, and
        // 0x490000 twice), so the code after L4 does not depend on the path.
        ctx->SetS32(16, ctx->GetS32(17) + 512);
        ctx->SetS32(19, 4784128);
        ctx->SetS32(20, 4784128);
    L4:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFA6A8u));
        ctx->SetU64(31, 0x001A80ACul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0034AD90(ctx, ram);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x001A80B8ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001D0E20 runs on object+512 with 2. sub_003C03B0 is then called with 236, and its
        // result goes with the object to sub_001FF228, whose result is stored at object+528.
        sub_001D0E20(ctx, ram);
        ctx->SetU64(31, 0x001A80C0ul);
        ctx->SetS32(4, 236);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A80CCul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001FF228(ctx, ram);
        // The word at 0x490000+9020 is read after sub_001FF228 returns; when it is zero,
        // sub_001A6F90 is called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 9020u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 528u, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001A80E0ul);
            sub_001A6F90(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9024u));
        // When the word at 0x490000+9024 is zero, a table call is made through the object at
        // address 0x510438. Its first word is the table, the signed halfword at +24 is added to
        // 0x510438 and the word at +28 is the target.
        bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 holds -32768 on both paths, so the halfword stored at object+1524 is 0x8000.
        ctx->SetS32(2, -32768);
        if (!flagSet)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1080u));
            ctx->SetS32(4, ctx->GetS32(4) + 1080);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            uint fnTarget15 = ctx->GetU32(5);
            ctx->SetU64(31, 0x001A8108ul);
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fnTarget15, ctx, ram);
            ctx->SetS32(2, -32768);
        }
        // Clears object+1504, then sub_001E1A68 runs on the record at sp+96 (register 18) with 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1504u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1524u, (ushort)(ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A8120ul);
        ctx->SetS32(5, 2);
        sub_001E1A68(ctx, ram);
        // Reloads register 2 with register 21 minus 32736, the value L5 expects.
        ctx->SetS32(2, ctx->GetS32(21) + -32736);
    L5:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
        // Restores registers 16 to 22 and 31 from the prologue's slots, releases the 336-byte
        // frame and hands the saved return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
