/*
 * Runs one guest routine over the CpuContext registers and guest RAM, with register 29 as the
 * stack pointer and register 31 as the return address. It first handles a nonzero word at
 * base+0x140: it calls sub_0024D168 with it, and when that returns 0 it builds a 64-byte stack
 * buffer and runs sub_002629D8, sub_002624D0 and sub_002607D8 on base+0x10. It then walks entries
 * from the offset word at register 19, fetching each with sub_0024D1E8. An entry whose halfword at
 * +0xA has bit value 4 set absorbs the flagged entries that follow it, then is taken whole, split
 * with sub_001F7CA8 or stepped over, depending on its size. When the walk ends without a match, it
 * rebuilds the record through sub_00262B80..sub_0047CD78 and writes it; every path leaves through
 * the shared restore at L_001F7C80.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4–7 and are kept in 18 (base), 17 (record), 22 (size addend)
    /// and 19 (address of the offset word). A nonzero result from any callee tested below is
    /// returned at once in register 2.
    /// </summary>
    public static unsafe void sub_001F7998(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x001F7998, ctx, ram)) return;
        // 0xFFFFFE90 is -0x170, a 368-byte frame; the epilogue adds the same 0x170 back.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)(0xFFFFFE90u))));
        ctx->SetS32(2, unchecked((int)(0x00000001u)));
        // Registers 16–22 and 31 are saved at sp+0xF0..0x16F and restored only at
        // L_001F7C80/L_001F7C7C, so every exit must pass there.
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000150u))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000140u))), ctx->GetVec(18));
        // Register 0 reads as zero under the MIPS convention, so adding it copies register 5 into
        // 17; the same idiom copies 4, 7 and 6 below.
        ctx->SetU64(17, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000130u))), ctx->GetVec(19));
        ctx->SetU64(18, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000100u))), ctx->GetVec(22));
        ctx->SetU64(19, ((ctx->GetU64(7)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000120u))), ctx->GetVec(20));
        ctx->SetU64(22, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000110u))), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x000000F0u))), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u))), ctx->GetVec(16));
        // The 0x140 word is cleared only for the duration of sub_0024D168 and written back right
        // after it.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000140u))))));
        bool bc0 = (ctx->GetU64(16)) != (ctx->GetU64(0));
        // Runs on both paths, so base+0x144 always becomes 1 here.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000144u))), (ctx->GetU32(2)));
        if (bc0) {
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000140u))), (ctx->GetU32(0)));
        ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        // Register 31 is loaded with the address following each call site before the callee is
        // invoked.
        ctx->SetU64(31, 0x1f79ecu);
        // Register 20 holds base+0x10 only until it is reused at the start of the walk; register
        // 21 keeps a copy for sub_002607D8.
        ctx->SetS32(20, unchecked((int)((ctx->GetS32(18)) + unchecked((int)(0x00000010u)))));
        sub_0024D168(ctx, ram);
        ctx->SetU64(21, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        bool bc1 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000140u))), (ctx->GetU32(16)));
        if (!bc1) {
        // 0x00490000 + 0x2538 gives the copy source 0x00492538; register 5 is the index from 0.
        ctx->SetS32(2, unchecked((int)(0x00490000u)));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(6, unchecked((int)((ctx->GetS32(2)) + unchecked((int)(0x00002538u)))));
        bool bc2;
        do {
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(5)) + (ctx->GetS32(6)))));
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(29)) + (ctx->GetS32(5)))));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(2)))));
        ctx->SetS32(5, unchecked((int)((ctx->GetS32(5)) + unchecked((int)(0x00000001u)))));
        // The index is incremented before the test, so bytes 0..63 are copied and the loop stops
        // when it reaches 64; the store after the test still covers byte 63.
        ctx->SetU64(2, (unchecked((ctx->GetS64(5)) < unchecked(((long)(sbyte)0x40)) ? 1UL : 0UL)));
        bc2 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetS32(4)), ((byte)(ctx->GetU32(3))));
    } while (bc2);
        // After the copy, byte 9 becomes 0x32, byte 0xB becomes 0x35, and bytes 0x3C..0x3F
        // become zero. The word at sp+0xE0 holds 64 and is passed to sub_002624D0 by
        // address.
        ctx->SetS32(2, unchecked((int)(0x00000032u)));
        ctx->SetS32(3, unchecked((int)(0x00000035u)));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000009u))), ((byte)(ctx->GetU32(2))));
        ctx->SetS32(6, unchecked((int)(0x00000040u)));
        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000000Bu))), ((byte)(ctx->GetU32(3))));
        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000003Fu))), ((byte)(ctx->GetU32(2))));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x000000E0u))), (ctx->GetU32(6)));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000003Cu))), ((byte)(ctx->GetU32(0))));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000003Du))), ((byte)(ctx->GetU32(0))));
        ctx->SetU64(31, 0x1f7a5cu);
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000003Eu))), ((byte)(ctx->GetU32(0))));
        // Arguments are base+0x10, 0 and 64; a nonzero result skips to bc6 and is returned.
        sub_002629D8(ctx, ram);
        bool bc3 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        if (!bc3) {
        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7a70u);
        ctx->SetS32(6, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x000000E0u)))));
        sub_002624D0(ctx, ram);
        bool bc4 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        if (bc4) {
        // Register 16 is reloaded here because this goto lands after L_001F7C7C.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        goto L_001F7C80;
    }
        ctx->SetU64(31, 0x1f7a80u);
        ctx->SetU64(4, ((ctx->GetU64(21)) + (ctx->GetU64(0))));
        // Afterwards base+0x140 is cleared, and base+0x144 is set to 1 when registers 20 and 21
        // hold the same address.
        sub_002607D8(ctx, ram);
        bool bc5 = (ctx->GetU64(20)) != (ctx->GetU64(21));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000140u))), (ctx->GetU32(0)));
        if (!bc5) {
        ctx->SetS32(2, unchecked((int)(0x00000001u)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000144u))), (ctx->GetU32(2)));
    }
        // Zeroing register 2 makes bc6 false, so control falls into the walk.
        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
    }
    }
        // Nonzero only after sub_0024D168 or sub_002629D8 returned nonzero.
        bool bc6 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        if (bc6) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        goto L_001F7C80;
    }
    }
        // The offset starts as base+0x13C when that is positive, else 64: 0 or -5 gives 64, 200
        // gives 200.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x0000013Cu)))))));
        bool bc7 = (ctx->GetS64(2)) > ((long)0);
        // Register 20 becomes the need, argument 6 + 0x4C, and register 22 below its negation.
        ctx->SetS32(20, unchecked((int)((ctx->GetS32(22)) + unchecked((int)(0x0000004Cu)))));
        if (!bc7) {
        ctx->SetS32(2, unchecked((int)(0x00000040u)));
    }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(19)), (ctx->GetU32(2)));
        // delayFlag0 is always 1, so the walk begins at L_001F7BC0 after the statement between
        // runs.
        int delayFlag0 = 1;
        ctx->SetS32(22, unchecked((int)((ctx->GetS32(0)) - (ctx->GetS32(20)))));
        if ((delayFlag0) != 0) {
        goto L_001F7BC0;
    }
        L_001F7AB8:
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x0000013Cu))), (ctx->GetU32(3)));
        // Bit value 4 at record+0xA chooses the path; register 21 records whether any following
        // entry was absorbed.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x0000000Au))))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & unchecked(((ulong)((ushort)0x0004)))));
        bool bc8 = (ctx->GetU64(2)) == (ctx->GetU64(0));
        ctx->SetU64(21, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if (!bc8) {
        int delayFlag1 = 1;
        // sp+0x40 receives a second entry with the record's layout: +0 word, +4 size word, +0xA
        // flag halfword.
        ctx->SetS32(16, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000040u)))));
        if ((delayFlag1) != 0) {
        goto L_001F7AE8;
    }
        L_001F7AD8:
        ctx->SetS32(21, unchecked((int)(0x00000001u)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000044u)))))));
        ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) + (ctx->GetS32(2)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u))), (ctx->GetU32(3)));
        L_001F7AE8:
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u)))))));
        ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7b00u);
        // sub_0024D1E8 gets the base, the sp+0x40 buffer and the offset just past the record
        // (offset + record+4).
        ctx->SetS32(6, unchecked((int)((ctx->GetS32(2)) + (ctx->GetS32(6)))));
        sub_0024D1E8(ctx, ram);
        bool bc9 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000004Au))))));
        // Absorbing continues only while sub_0024D1E8 returns 0 and the next entry also has bit
        // value 4 set.
        if (!bc9) {
        ctx->SetU64(2, ((ctx->GetU64(2)) & unchecked(((ulong)((ushort)0x0004)))));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0)))) {
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u)))))));
        goto L_001F7AD8;
    }
    }
        bool bc10 = (ctx->GetU64(21)) == (ctx->GetU64(0));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        // If anything was absorbed, the enlarged record is written back at the current offset.
        if (!bc10) {
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetU64(31, 0x1f7b28u);
        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        sub_001F7CA8(ctx, ram);
        bool bc11 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        if (bc11) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        goto L_001F7C80;
    }
    }
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u)))))));
        // Example with argument 6 = 0x10, need 0x5C: a size of 0x5C is taken whole, 0x80 is below
        // 0x5C+0x4C = 0xA8 and is stepped over, 0xC0 is split.
        bool bc12 = (ctx->GetU64(3)) == (ctx->GetU64(20));
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(20)) + unchecked((int)(0x0000004Cu)))));
        if (bc12) {
        goto L_001F7C68;
    }
        // A signed comparison; below need+0x4C the offset simply advances by the size.
        ctx->SetU64(2, (unchecked((ctx->GetS64(3)) < (ctx->GetS64(2)) ? 1UL : 0UL)));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0)))) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        goto L_001F7BB8;
    }
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetS32(4, unchecked((int)(0x00000004u)));
        ctx->SetS32(2, unchecked((int)(0x58580000u)));
        // Remainder = size − need, e.g. 0xC0 − 0x5C = 0x64; it is stored at sp+0x44 with flag 4,
        // then written at offset + need.
        ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) - (ctx->GetS32(20)))));
        ctx->SetU64(2, ((ctx->GetU64(2)) | unchecked(((ulong)((ushort)0x5858)))));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x0000004Au))), ((ushort)(ctx->GetU32(4))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000040u))), (ctx->GetU32(2)));
        ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000044u))), (ctx->GetU32(3)));
        ctx->SetS32(6, unchecked((int)((ctx->GetS32(6)) + (ctx->GetS32(20)))));
        ctx->SetU64(31, 0x1f7b78u);
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        sub_001F7CA8(ctx, ram);
        bool bc13 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        if (bc13) {
        goto L_001F7C7C;
    }
        // The record is cut to exactly the need and written at the current offset.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u))), (ctx->GetU32(20)));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7b90u);
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        sub_001F7CA8(ctx, ram);
        bool bc14 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        if (bc14) {
        goto L_001F7C80;
    }
        // The word at +0x10 of the structure that base+0x138 points to is lowered by the need
        // (register 22 is its negation), and 0 is returned.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000138u)))))));
        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(4)) + unchecked((int)(0x00000010u)))))));
        ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) + (ctx->GetS32(22)))));
        // delayFlag2 is always 1; the store below still runs before the jump.
        int delayFlag2 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(4)) + unchecked((int)(0x00000010u))), (ctx->GetU32(3)));
        if ((delayFlag2) != 0) {
        goto L_001F7C80;
    }
    }
        // Bit clear: the offset advances by the record's size.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u)))))));
        L_001F7BB8:
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (ctx->GetS32(3)))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(19)), (ctx->GetU32(2)));
        L_001F7BC0:
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7bd0u);
        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        sub_0024D1E8(ctx, ram);
        bool bc15 = (ctx->GetU64(2)) == (ctx->GetU64(0));
        // Set before the test so sub_00262638 receives base+0x10 with sp+0xE4.
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(18)) + unchecked((int)(0x00000010u)))));
        if (bc15) {
        goto L_001F7AB8;
    }
        ctx->SetU64(31, 0x1f7be0u);
        ctx->SetS32(5, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x000000E4u)))));
        sub_00262638(ctx, ram);
        bool bc16 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        if (bc16) {
        goto L_001F7C80;
    }
        // After the walk, base+0x13C gets the final offset and the record is reset: +4 = need,
        // +0xA = 4, +0 = 0x58585858.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        ctx->SetS32(2, unchecked((int)(0x58580000u)));
        ctx->SetS32(7, unchecked((int)(0x00000004u)));
        ctx->SetU64(2, ((ctx->GetU64(2)) | unchecked(((ulong)((ushort)0x5858)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x0000013Cu))), (ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000090u)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x00000004u))), (ctx->GetU32(20)));
        ctx->SetS32(5, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000098u)))));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x0000000Au))), ((ushort)(ctx->GetU32(7))));
        ctx->SetS32(6, unchecked((int)(0x00000040u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)), (ctx->GetU32(2)));
        ctx->SetU64(31, 0x1f7c1cu);
        ctx->SetS32(16, unchecked((int)((ctx->GetS32(17)) + unchecked((int)(0x0000000Cu)))));
        // It receives sp+0x90, sp+0x98, 64 and 4; the next three calls also take sp+0x90 as their
        // first argument.
        sub_00262B80(ctx, ram);
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000090u)))));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7c2cu);
        ctx->SetS32(6, unchecked((int)(0xffffffffu)));
        sub_00262BE0(ctx, ram);
        ctx->SetU64(31, 0x1f7c34u);
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000090u)))));
        sub_00262BB0(ctx, ram);
        ctx->SetU64(31, 0x1f7c3cu);
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000090u)))));
        sub_00262CD8(ctx, ram);
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetU64(5, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7c4cu);
        ctx->SetS32(6, unchecked((int)(0x0000003fu)));
        // Arguments are record+0xC, the sub_00262CD8 result and 63; the zero byte stored next at
        // record+0x4B (0xC + 63) ends that field.
        sub_0047CD78(ctx, ram);
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetS32(17)) + unchecked((int)(0x0000004Bu))), ((byte)(ctx->GetU32(0))));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 0x1f7c60u);
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19))))));
        // The rebuilt record is written at the final offset, and this result is returned as is.
        sub_001F7CA8(ctx, ram);
        int delayFlag3 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        if ((delayFlag3) != 0) {
        goto L_001F7C80;
    }
        L_001F7C68:
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18)) + unchecked((int)(0x00000138u)))))));
        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(4)) + unchecked((int)(0x00000010u)))))));
        ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) - (ctx->GetS32(20)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(4)) + unchecked((int)(0x00000010u))), (ctx->GetU32(3)));
        L_001F7C7C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000160u)))));
        L_001F7C80:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000150u)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000140u)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000130u)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000120u)))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000110u)))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x00000100u)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetS32(29)) + unchecked((int)(0x000000F0u)))));
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + unchecked((int)(0x00000170u)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
