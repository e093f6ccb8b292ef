/*
 * Two routines work on emulated MIPS registers held in CpuContext and on the byte array ram. They
 * use register 29 as the stack pointer, 31 as the return address, 4 to 7 as arguments and 2 as the
 * result. Both take an object pointer in register 4 and first call sub_001210E8 with a code and
 * then sub_001C0238, which leaves a structure pointer in a stack slot. They then pass that
 * structure's first word to routines whose first argument is the fixed address 0x585560. Each sets
 * bit 20 (0x100000) of the object's flag word at offset 1708 when it stores a handle at offset
 * 188, and clears that bit when it zeroes the slot.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns at once when bit 24 (0x01000000) of the object's flag word is set. Otherwise it
        /// calls sub_001210E8 with code 65 and then sub_001C0238. Depending on sub_0040D9C0 it then
        /// takes one of two paths: a set-up path that sets bit 24 and clears bit 18, or a call to
        /// sub_004128A0 that sets bit 18. Both paths end by releasing any handle marked by bit 20.
        /// </summary>
        public static unsafe void sub_0010A618(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the routine returns before reserving its frame, so no
            // register or memory is changed here.
            if (RuntimeDispatcher.CheckEntry(0x0010A618u, ctx, ram)) return;
            // Reserves a 96-byte frame with saves at 80 (register 16), 64 (17), 48 (18), 32 (19)
            // and 16 (return address); offsets 0 and 4 are scratch words.
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
            // Register 17 keeps the object pointer across every call below; adding register 0 is a
            // plain copy.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
            // Register 18 holds the bit 24 mask, used both for the early-exit test and later to
            // set the bit.
            ctx->SetS32(18, 16777216);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
            bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored before the branch so the early exit at L0 still hands it
            // back intact; the fall-through path overwrites it soon after.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
            if (flagSet) goto L0;
            // The sp+4 word starts at zero; its address is the fourth argument of sub_001C0238 and
            // its value later goes to sub_00120F60.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
            // Register 31 gets 0x10A654, the address 60 bytes past the routine's start that
            // follows this call; each call below sets it the same way.
            ctx->SetU64(31, 1091156ul);
            ctx->SetS32(5, 65);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)144));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091176ul);
            // Or-ing 4 into the stack pointer yields sp+4 when the stack pointer is word aligned.
            ctx->SetU64(7, (ctx->GetU64(29) | (ulong)4));
            sub_001C0238(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A zero left in the sp+0 slot by sub_001C0238 sends control to L6, which returns
            // without touching the flags.
            bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5767168);
            if (isEmpty) goto L6;
            // Register 5 becomes the first word of the structure whose pointer sits at sp+0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // 0x580000 + 21856 gives 0x585560, the first argument of sub_0040D9C0, sub_0040DD78,
            // sub_004128A0 and sub_0040DE70 here; register 19 keeps 0x580000 so the address can be
            // rebuilt after register 16 is reused.
            ctx->SetS32(16, (ctx->GetS32(2) + 21856));
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091208ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0040D9C0(ctx, ram);
            // A zero result from sub_0040D9C0 sends control to L1, which checks bit 18 instead of
            // running the set-up path.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 262144);
            if (notFound) goto L1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            // When bit 18 (0x40000) is set, sub_0040DD78 gets 0x585560, the structure word and 1
            // before L2; when clear that call is skipped.
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (flagClear) goto L2;
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1091248ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_0040DD78(ctx, ram);
            L2:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Arguments for sub_003F19B0 are object offset 148 plus 924, 1, the structure word, -1
            // and zero, with float register 12 loaded from 0x4A0000 + 30884.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)148));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)30884));
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            ctx->SetU64(31, 1091288ul);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003F19B0(ctx, ram);
            // The sub_003F19B0 result stays in register 16 and goes to sub_00120F60, with the
            // object and the sp+4 word, and later to sub_00403EC8.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091308ul);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00120F60(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            // -327680 or 0xFFFF is 0xFFFBFFFF; or-ing in bit 24 and then and-ing with this mask
            // sets bit 24 and clears bit 18 in one write.
            ctx->SetS32(2, -327680);
            ctx->SetU64(2, (ctx->GetU64(2) | (ulong)65535));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)148));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(18)));
            // Float register 12 is zeroed for sub_00403EC8, which gets object offset 148 plus 924,
            // the sub_003F19B0 result and 1.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)1708, ctx->GetU32(3));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091356ul);
            ctx->SetS32(6, 1);
            sub_00403EC8(ctx, ram);
            // The flag word is read again after the call so the bit 20 test at L3 uses the value
            // in memory after sub_00403EC8 returns.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            goto L3;
            // Reached when sub_0040D9C0 returned zero. With bit 18 already set only the flags are
            // reloaded. Otherwise L4 calls sub_004128A0 with 0x585560 and the structure word, then
            // sets bit 18, so the test here skips that call while the bit stays set.
            L1:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            ctx->SetS32(18, 262144);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(18)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L4;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            goto L3;
            L4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091400ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(18)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)1708, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            // All paths arrive with the current flag word in register 2. If bit 20 is set and the
            // word at offset 188 is nonzero, that word goes to sub_0040DE70 with 0x585560 and 1,
            // and then the slot is zeroed and the bit cleared.
            L3:
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            bool noPending = ctx->GetU64(2) == ctx->GetU64(0);
            // As at the start, register 16 is restored before the branch so both outcomes leave it
            // intact.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
            if (noPending) goto L0;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)188));
            bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, (ctx->GetS32(19) + 21856));
            if (noHandle) goto L0;
            ctx->SetU64(31, 1091452ul);
            ctx->SetS32(6, 1);
            sub_0040DE70(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1708));
            // -1114112 or 0xFFFF is 0xFFEFFFFF, which clears only bit 20.
            ctx->SetS32(2, -1114112);
            ctx->SetU64(2, (ctx->GetU64(2) | (ulong)65535));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)188, ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)1708, ctx->GetU32(3));
            // L6 restores register 16; L0 restores the others, pops the 96-byte frame and passes
            // the return address to OnReturn.
            L6:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
            L0:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Takes an object pointer in register 4 and a value in register 5 that becomes the fourth
        /// argument of sub_001C0238. The byte at object offset 1638 picks a code for sub_001210E8.
        /// The word that sub_001C0238 leaves at sp+0 is returned in register 2, or zero when the
        /// byte selects no code.
        /// </summary>
        public static unsafe void sub_0010A7B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0010A7B0u, ctx, ram)) return;
            // Reserves a 64-byte frame: register 16 at 48, register 17 at 32, the return address
            // at 16, and offset 0 as the slot sub_001C0238 fills.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
            // The byte is zero-extended and reduced by 5; the unsigned compare with 11 passes only
            // bytes 5 to 15, since bytes 0 to 4 wrap to huge values and go to L7.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)1638));
            ctx->SetS32(4, (ctx->GetS32(2) + -5));
            ctx->SetU64(3, (ctx->GetU64(4) < (ulong)11 ? 1UL : 0UL));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (ctx->GetU64(3) == ctx->GetU64(0)) goto L7;
            ctx->SetS32(2, 4849664);
            // The index times 4 is added to 0x4A0000 + 29888 (0x4A74C0) to read a jump target;
            // byte 7 gives index 2 and reads the entry at 0x4A74C8.
            ctx->SetS32(3, (int)(ctx->GetU32(4) << (2 & 31)));
            ctx->SetS32(2, (ctx->GetS32(2) + 29888));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint branch_before;
            // Known targets map to local labels; any other value goes to JumpIndirect and the
            // routine returns here without restoring its frame.
            switch (ctx->GetU32(4))
            {
                case 1091572:
                goto L1;
                case 1091592:
                goto L2;
                case 1091612:
                goto L3;
                case 1091632:
                goto L4;
                case 1091652:
                goto L5;
                case 1091672:
                goto L6;
                case 1091692:
                goto L7;
                default:
                branch_before = ctx->GetU32(4);
                RuntimeDispatcher.JumpIndirect(branch_before, ctx, ram);
                return;
            }
            // L1 to L6 differ only in the code passed to sub_001210E8 (60, 58, 62, 63, 64, 61) and
            // each continues at L8 with register 4 set to the word at offset 144.
            L1:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091584ul);
            ctx->SetS32(5, 60);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            L2:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091604ul);
            ctx->SetS32(5, 58);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            L3:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091624ul);
            ctx->SetS32(5, 62);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            L4:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091644ul);
            ctx->SetS32(5, 63);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            L5:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091664ul);
            ctx->SetS32(5, 64);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            L6:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091684ul);
            ctx->SetS32(5, 61);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            goto L8;
            // L7 serves out-of-range bytes and the matching table entry; it returns zero in
            // register 2 with no further call.
            L7:
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L9;
            // sub_001C0238 gets the word at offset 144, the sub_001210E8 result, the address of
            // the sp+0 slot and the caller's register 5.
            L8:
            ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091716ul);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001C0238(ctx, ram);
            // Register 17 is reused for the bit 20 mask once its earlier value has been passed to
            // sub_001C0238.
            ctx->SetS32(17, 1048576);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1708));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // With bit 20 clear, L10 runs. With it set, a zero handle at offset 188, or one equal
            // to the structure's first word, returns at once with the sp+0 word.
            if (flagClear) goto L10;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)188));
            if (!(ctx->GetU64(5) == ctx->GetU64(0))) goto L11;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            goto L12;
            L11:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (!(ctx->GetU64(5) == ctx->GetU64(3))) goto L13;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            goto L12;
            // A different stored handle is released through sub_0040DE70 with 0x585560 and 1, then
            // the slot is zeroed and bit 20 cleared.
            L13:
            bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5767168);
            if (noHandle) goto L14;
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1091780ul);
            ctx->SetS32(4, (ctx->GetS32(4) + 21856));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1708));
            ctx->SetS32(2, -1114112);
            ctx->SetU64(2, (ctx->GetU64(2) | (ulong)65535));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)188, ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)1708, ctx->GetU32(3));
            // sub_0011F398 gets the object and the address of the sp+0 slot, and the word in that
            // slot after the call becomes the result.
            L14:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1091816ul);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0011F398(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto L9;
            // sub_004128A0 gets 0x585560 and the structure's first word; then bit 20 is set and
            // that first word, read again after the call, is stored at offset 188.
            L10:
            ctx->SetS32(4, 5767168);
            ctx->SetS32(4, (ctx->GetS32(4) + 21856));
            ctx->SetU64(31, 1091840ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1708));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)1708, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)188, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // L9 restores register 16; L12, reached directly by early returns that already
            // restored it, restores register 17 and the return address, pops the frame and calls
            // OnReturn.
            L9:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            L12:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }
}
