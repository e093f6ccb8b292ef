/*
 * Parses a byte stream into an object whose address arrives in register 4, reading from a cursor
 * that arrives in register 5. The value in register 6 is kept in a frame slot, and its signed
 * comparisons with 58, 60, 63, 66 and 68 decide which optional fields are read. After several
 * helper calls on the object, the code reads a header and sizes an array of 80-byte entries from a
 * stream count. A tag loop then either fills the current entry and steps to the next one, or
 * updates frame-held state that later entries pick up. Register 17 is the cursor throughout, and
 * on exit register 2 holds the number of bytes consumed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003FA888(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the function returns at once, before any
        // frame is built or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x3FA888, ctx, ram)) return;
        // Reserves a 272-byte frame below register 29, the stack pointer. Every slot used below is
        // an offset into it, and the same amount is added back just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // Registers 16 to 23 and 30 are saved as full 128-bit values at frame offsets 128 to 256
        // before any of them is reused. Registers 17 and 20 are saved first because the next two
        // lines overwrite them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        // Register 17 becomes the stream cursor and register 20 the object pointer. Both are kept
        // for the whole function.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        // Sets 1 as the second argument of the first helper call.
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(30));
        // Register 31 is saved because it is set to a new return address before each call and must
        // be restored for the final OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // The starting cursor is stored at frame+68. At the end it is subtracted from the final
        // cursor to give the byte count returned in register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(17));
        // Register 31 is loaded with the address that follows the call, as the return address seen
        // by the callee. The same pattern precedes every call below.
        ctx->SetU64(31, 0x3FA8CCuL);
        // The incoming register 6 value is stored at frame+64. Every later threshold test reloads
        // it from here, because helper calls may change register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(6));
        sub_0040AC78(ctx, ram);
        // If the word at object+8 is nonzero, it is passed to sub_004525B8 and the field is then
        // cleared. Both branches leave 0 in register 5 as the second argument for the next call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x3FA8E0uL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x3FA8F0uL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0040AD18(ctx, ram);
        // Register 16 starts at 0. It is the counter for the byte loop below.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3FA900uL);
        // Register 18 is set to object+36 here because register 20+36 is the destination of the
        // 4-byte read after the byte loop.
        ctx->SetS32(18, ctx->GetS32(20) + 36);
        sub_0040ADB0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // Register 19 is 1 when the frame+64 value is below 66, and register 21 is 1 when it is
        // below 68. Both are signed tests, computed now and consumed after sub_0040AEA0 and the
        // reads that follow.
        ctx->SetU64(19, (ulong)(ctx->GetS64(2) < 66L ? 1 : 0));
        ctx->SetU64(31, 0x3FA914uL);
        ctx->SetU64(21, (ulong)(ctx->GetS64(2) < 68L ? 1 : 0));
        sub_0040AEA0(ctx, ram);
        // Reads a 4-byte field from the cursor into object+16 and advances the cursor by 4. In the
        // code shown, register 6 always carries the same length that is added to register 17.
        // Object+16 is later tested as a bit field.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(20) + 16);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 0x3FA928uL);
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        sub_00463750(ctx, ram);
        // A second 4-byte field goes to frame+52. It becomes the second argument of sub_004127D8,
        // and it is also copied to object+12.
        ctx->SetS32(4, ctx->GetS32(29) + 52);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 0x3FA93CuL);
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        sub_00463750(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        // The first argument is 5832704 plus -6384, which is 5826320. The third and fourth
        // arguments are zero.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(31, 0x3FA954uL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        // Reads a 4-byte count into frame+56. This is the number of 80-byte entries to build and
        // the number of bytes consumed by the loop below.
        ctx->SetS32(4, ctx->GetS32(29) + 56);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        // Object+12 receives the frame+52 value, and object+8 receives the register 2 result of
        // sub_004127D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(3));
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        ctx->SetU64(31, 0x3FA974uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(2));
        sub_00463750(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3FA984uL);
        // sub_00401568 gets object+20 and the count. sub_0047C480 then gets the word at object+20
        // and a length of count times 80. For example, a count of 3 gives 240.
        ctx->SetS32(4, ctx->GetS32(20) + 20);
        sub_00401568(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetS32(6, 80);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
        // Mimics a 32-bit signed multiply. LO takes the low half and HI the high half, each
        // sign-extended from 32 bits. Only LO is used.
        var t0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)t0;
        ctx->HI = (ulong)(int)(t0 >> 32);
        ctx->SetU64(6, ctx->LO);
        ctx->SetU64(31, 0x3FA9A0uL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // With a nonzero count, one byte per entry is read into frame+0 and the cursor advances
        // once per pass. Register 16 counts passes, compared unsigned against the count reloaded
        // from frame+56. For example, a count of 3 runs three passes and moves the cursor by 3. A
        // zero count skips the loop.
        bool noEntries = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!noEntries)
        {
            bool moreEntries;
            do
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x3FA9C4uL);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                sub_00463750(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            } while (moreEntries);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // Reads 4 bytes into object+36, using the pointer set in register 18 before sub_0040ADB0.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 0x3FA9E8uL);
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        sub_00463750(ctx, ram);
        bool skipHeader = ctx->GetU64(19) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Runs only when the frame+64 value is 66 or more. It reads 12, 12, 4, 4, 4 and 4 bytes
        // into object offsets 80 to 116, advancing the cursor by 40 in total.
        if (!skipHeader)
        {
            ctx->SetS32(4, ctx->GetS32(20) + 80);
            ctx->SetS32(6, 12);
            ctx->SetU64(31, 0x3FAA00uL);
            ctx->SetS32(17, ctx->GetS32(17) + 12);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 92);
            ctx->SetS32(6, 12);
            ctx->SetU64(31, 0x3FAA14uL);
            ctx->SetS32(17, ctx->GetS32(17) + 12);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 104);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x3FAA28uL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 108);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x3FAA3CuL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 112);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x3FAA50uL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 116);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x3FAA64uL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
        }
        bool skipExtent = ctx->GetU64(21) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // When the frame+64 value is 68 or more, 8 more bytes go to object+120. Register 2 is
        // reloaded with the entry count afterwards, because the call may change it.
        if (!skipExtent)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) + 120);
            ctx->SetS32(6, 8);
            ctx->SetU64(31, 0x3FAA80uL);
            ctx->SetS32(17, ctx->GetS32(17) + 8);
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        }
        // Clears five frame words used as tag-loop state. frame+72 ends the loop. frame+76 counts
        // ReadPair tags. frame+80 counts MarkActive and MarkInactive tags. frame+84 is the pending
        // value passed to entry helpers. frame+88 is the byte copied into each next entry's offset
        // 70.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
        // Register 18 is the current entry. It is 0 when the count is 0; otherwise it is the word
        // at object+20, whose entries are 80 bytes apart.
        bool noTable = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noTable)
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 70, (byte)ctx->GetU32(0));
        // Register 21 counts finished entries. It is saved to frame+92 because the color path
        // below reuses register 21.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        bool keepReading;
        do
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x3FAAC0uL);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            sub_00463750(ctx, ram);
            // Reads one tag byte. Tags 7 and above skip the table and go straight to the
            // end-of-loop check, so they consume just that one byte.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 7uL ? 1 : 0));
            bool unknownTag = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x500000);
            if (!unknownTag)
            {
                // The table word is at 0x500000 + 464 + tag*4. For example, tag 2 reads the word
                // at 0x5001D8.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 464);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint jumpTarget = ctx->GetU32(4);
                // The seven known table values map to labels in this method. Any other value is
                // passed to JumpIndirect, and this method returns at once without restoring the
                // frame.
                switch (jumpTarget)
                {
                    case 0x3FAAE8u: goto ReadEntry;
                    case 0x3FAE78u: goto ReadPair;
                    case 0x3FAED4u: goto MarkActive;
                    case 0x3FAEF0u: goto SetPending;
                    case 0x3FAEFCu: goto MarkInactive;
                    case 0x3FAF14u: goto ClearPending;
                    case 0x3FAF1Cu: goto MarkEnd;
                }
                RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                return;
            ReadEntry:
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(18) + 44);
                ctx->SetS32(6, 4);
                ctx->SetU64(31, 0x3FAAFCuL);
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                sub_00463750(ctx, ram);
                ctx->SetS32(19, 4);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3FAB14uL);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003F9870(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                // Bit 2 of the object flags enables the first buffer. The element count is
                // multiplied by 4 if flag bit 64 is set (otherwise by 2), and again by 4 if flag
                // bit 16 is clear (otherwise by 2). For example, 10 elements with bit 64 set and
                // bit 16 clear gives 10*4*4 = 160 bytes.
                ctx->SetU64(2, ctx->GetU64(5) & 2);
                bool noFirstBuffer = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 3 holds the cursor that carries on. It stays equal to register 17 when
                // the buffer is absent, and becomes register 17 plus the size when the buffer is
                // read.
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                if (!noFirstBuffer)
                {
                    ctx->SetU64(4, ctx->GetU64(5) & 64);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(2, 2);
                    ctx->SetU64(5, ctx->GetU64(5) & 16);
                    if (ctx->GetU64(4) != 0uL)
                    {
                        ctx->SetU64(2, ctx->GetU64(19));
                    }
                    ctx->SetS32(3, 2);
                    var t1 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)t1;
                    ctx->HI = (ulong)(int)(t1 >> 32);
                    ctx->SetS32(16, (int)t1);
                    if (ctx->GetU64(5) == 0uL)
                    {
                        ctx->SetU64(3, ctx->GetU64(19));
                    }
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(6, 16);
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    var t2 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)t2;
                    ctx->HI = (ulong)(int)(t2 >> 32);
                    ctx->SetS32(16, (int)t2);
                    ctx->SetU64(31, 0x3FAB60uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00412C50 is given 5816128 (5832704 - 16576), the size and 16. Its result
                    // is stored at entry+4 and used as the destination for reading that many bytes
                    // from the cursor.
                    sub_00412C50(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                    ctx->SetU64(31, 0x3FAB74uL);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(16));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                ctx->SetU64(2, ctx->GetU64(2) & 4);
                bool noSecondBuffer = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                // Flag bit 4 adds a second buffer of element count times 4 bytes. Its result
                // pointer is stored at entry+12, and the cursor advances by the same size.
                if (!noSecondBuffer)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetU64(31, 0x3FABA4uL);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                    ctx->SetU64(31, 0x3FABC0uL);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(16));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                // newFormat is true when the frame+64 value is 58 or more. Below 58 the 3-byte
                // color path runs; otherwise the 4-byte word path runs. Both count the entry in
                // frame+92, save entry+80 at frame+96 as the next entry, and point register 22 at
                // frame+60.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 58L ? 1 : 0));
                bool newFormat = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                if (!newFormat)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(21));
                    ctx->SetS32(3, ctx->GetS32(18) + 80);
                    ctx->SetS32(21, ctx->GetS32(29) + 32);
                    ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 8);
                    // Register 30 is 1 when the frame+64 value is below 60. After sub_003F9C18 it
                    // blocks the flag-256 block.
                    ctx->SetU64(30, (ulong)(ctx->GetS64(4) < 60L ? 1 : 0));
                    ctx->SetS32(22, ctx->GetS32(29) + 60);
                    bool noColors = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
                    // Without flag bit 8, or with a zero element count, the cursor is unchanged
                    // and flow joins StoreCursor.
                    if (noColors)
                    {
                        goto StoreCursor;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3FAC20uL);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    bool noColorEntries = ctx->GetU64(3) == ctx->GetU64(0);
                    // The count*4-byte buffer from sub_00412C50 is stored at entry+8 and filled
                    // four bytes per element.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
                    if (noColorEntries)
                    {
                        goto StoreCursor;
                    }
                    ctx->SetS32(23, 127);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    bool moreColors;
                    // Each pass reads 3 bytes into frame+32 to +34, writes 127 into frame+35, then
                    // copies those four bytes to element index*4 of the entry+8 buffer. For
                    // example, 2 elements consume 6 stream bytes and write 8 bytes.
                    do
                    {
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetS32(6, 3);
                        ctx->SetU64(31, 0x3FAC48uL);
                        ctx->SetS32(19, ctx->GetS32(19) + 3);
                        sub_00463750(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 3, (byte)ctx->GetU32(23));
                        ctx->SetS32(5, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32));
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33));
                        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1, (byte)ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 34));
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2, (byte)ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 35));
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 3, (byte)ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                        moreColors = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    } while (moreColors);
                    // The color path has already moved the cursor into register 17, so it jumps
                    // past StoreCursor.
                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                    goto ReadTail;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                ctx->SetS32(21, ctx->GetS32(21) + 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetS32(3, ctx->GetS32(18) + 80);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(21));
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(30, (ulong)(ctx->GetS64(4) < 60L ? 1 : 0));
                ctx->SetU64(2, ctx->GetU64(2) & 8);
                ctx->SetS32(22, ctx->GetS32(29) + 60);
                bool noWords = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
                // Flag bit 8 again controls a count*4-byte buffer at entry+8. Here each element is
                // read as 4 stream bytes straight into slot index*4, so the cursor advances by 4
                // per element.
                if (!noWords)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3FACF8uL);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    bool noWordEntries = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
                    if (!noWordEntries)
                    {
                        bool moreWords;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            ctx->SetS32(4, (int)ctx->GetU32(16) << 2);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(6, 4);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetU64(31, 0x3FAD24uL);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                            moreWords = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(19, ctx->GetS32(19) + 4);
                        } while (moreWords);
                    }
                }
            StoreCursor:
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ReadTail:
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3FAD4CuL);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003F9C18(ctx, ram);
                bool oldFormat = ctx->GetU64(30) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                // When the frame+64 value is 60 or more and flag bit 256 is set, sub_003F9F30
                // reads a further block and its result again advances the cursor.
                if (!oldFormat)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    ctx->SetU64(2, ctx->GetU64(2) & 256);
                    bool noExtraBlock = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!noExtraBlock)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3FAD70uL);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003F9F30(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                // In this section register 16 tracks the read position while register 17 stays
                // put. Their difference is stored through register 22 into frame+60 and then added
                // to register 17. Register 19 defaults to the element count.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 32);
                bool noIndices = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                if (!noIndices)
                {
                    // With flag bit 32, a 4-byte index count goes to entry+48 and one byte at
                    // cursor+4 goes to frame+0. Reading then continues at cursor+5, where index
                    // count times 2 bytes fill a buffer stored at entry+20.
                    ctx->SetS32(4, ctx->GetS32(18) + 48);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 0x3FAD9CuL);
                    ctx->SetS32(16, ctx->GetS32(17) + 5);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(17) + 4);
                    ctx->SetU64(31, 0x3FADACuL);
                    ctx->SetS32(6, 1);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                    ctx->SetS32(2, 5832704);
                    ctx->SetS32(21, ctx->GetS32(2) + -16576);
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3FADCCuL);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3FADECuL);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    // At 63 or more, a second index buffer of the same size is read into entry+24.
                    // For example, 6 indices consume 5 + 12 + 12 = 29 bytes, against 5 + 12 = 17
                    // below 63.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(4) < 63L ? 1 : 0));
                    bool singleIndexSet = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(17));
                    if (singleIndexSet)
                    {
                        goto StoreSizes;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 1);
                    ctx->SetU64(31, 0x3FAE14uL);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3FAE34uL);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(17));
                    goto StoreSizes;
                }
                // Without flag bit 32, entry+48 is cleared and the section length is 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(17));
            StoreSizes:
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 68, (ushort)ctx->GetU32(19));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                // Register 18 advances to the next entry only while finished entries are fewer
                // than the count. For example, with a count of 3 it becomes 0 after the third
                // entry, so later tags that check register 18 skip the entry writes.
                ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(2) ? 1 : 0));
                if (ctx->GetU64(2) == 0uL)
                {
                    ctx->SetU64(18, ctx->GetU64(0));
                }
                bool noNextEntry = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                if (noNextEntry)
                {
                    goto NextTag;
                }
                // The next entry's byte 70 starts from the state last set by MarkActive or
                // MarkInactive.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 70, (byte)ctx->GetU32(2));
                goto NextTag;
            ReadPair:
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                ctx->SetU64(31, 0x3FAE8CuL);
                ctx->SetS32(17, ctx->GetS32(17) + 2);
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 50);
                ctx->SetS32(6, 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(31, 0x3FAEACuL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(3));
                sub_00463750(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 50));
                ctx->SetS32(4, 1);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 64, (byte)ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72, ctx->GetU32(4));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 71));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 71, (byte)ctx->GetU32(2));
                goto NextTag;
            MarkActive:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                bool noActiveEntry = ctx->GetU64(18) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
                if (!noActiveEntry)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 70, (byte)ctx->GetU32(2));
                }
            SetPending:
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(3));
                goto NextTag;
            MarkInactive:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                bool noInactiveEntry = ctx->GetU64(18) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
                if (!noInactiveEntry)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 70, (byte)ctx->GetU32(0));
                }
            ClearPending:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
                goto NextTag;
            MarkEnd:
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(2));
            }
        NextTag:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            // The loop repeats while frame+72 is still zero. Register 5 is refreshed from the
            // cursor for the next tag read.
            keepReading = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        } while (keepReading);
        // Sets flag bit 1 on the object only when the count is exactly 1 and no ReadPair,
        // MarkActive or MarkInactive tag was seen. Every path leaves the current flags in register
        // 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetS32(2, 1);
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    ctx->SetU64(2, ctx->GetU64(2) | 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                }
            }
        }
        // If flag bit 512 is set, bit 4 is also set in object+16. The value is computed before the
        // test and stored only when bit 512 is present.
        ctx->SetU64(2, ctx->GetU64(3) & 512);
        bool noFlag = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) | 4);
        if (!noFlag)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        // Returns the bytes consumed in register 2. For example, a start of 1000 and a final
        // cursor of 1250 give 250.
        ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        // Register 29 is put back only after all saved registers are reloaded from the frame, and
        // the saved register 31 becomes the address passed to OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
