/*
 * Walks a row of one-byte state slots that starts 4 bytes into the object passed in register 4,
 * moving slots through the values 0, 1, 2 and 3, and leaves a result code in register 2. Each
 * group of slots is located by calling sub_001EFB40 with a selector in register 4 and a key in
 * register 5. Slots at 0 move to 1 when a signed word, read through the pointer at 5308416 +
 * 20136, reaches a per-slot threshold. One slot at 1 can move to 2 after sub_00202120 returns a
 * positive value, and slots at 2 are set to 3 after sub_001DDD08 and sub_001B47A0 run. Most of
 * those 2-to-3 changes end the call with a fixed code between 117 and 134, and the last check
 * returns 0 when its slot is not at 2. Registers 16 to 19 and the return address are spilled to an
 * 80-byte frame at entry and restored by Epilogue on every exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS convention kept in ctx: 29 is the stack pointer, 31 the return
    /// address, 4 to 7 the arguments and 2 the result. Register 0 reads as zero, so adding it is a
    /// plain move. Register 4 must hold the object address on entry.
    /// </summary>
    public static unsafe void sub_001F36C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped and no frame
        // is pushed.
        if (RuntimeDispatcher.CheckEntry(0x001F36C8u, ctx, ram)) return;
        // The offsets 0, 16, 32, 48 and 64 used below are exactly the ones Epilogue reads back, so
        // the frame layout has to change in both places together.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        ctx->SetS32(5, 1);
        // Registers 16 to 19 are saved and later restored as full 128-bit values, so their whole
        // width survives this function.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 19 keeps the object pointer across the calls below because register 4 is reused
        // for arguments. Later, once the pointer is no longer needed, register 19 is overwritten
        // with slot addresses.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001F36F0ul);
        // First lookup, with selector 0 and key 1 in register 5. The returned value is the index
        // of the first of six slots that are checked for the 0-to-1 step.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001EFB40(ctx, ram);
        // Register 5 is the running slot index and goes up by one per slot. Register 6 holds the
        // address of the slot being tested, which is the base plus the index.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(19) + 4);
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(5));
        // Slot bytes are read sign-extended. Only an exact 0 enters the test below, so a slot
        // already at 1 or higher is left alone.
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_00 = ctx->GetU64(3) != ctx->GetU64(0);
        // This runs on both paths, giving register 3 the slot base again so it can be copied into
        // register 18 after the second slot's test whichever way the branch went.
        ctx->SetS32(3, ctx->GetS32(19) + 4);
        if (!b_00)
        {
            ctx->SetS32(2, unchecked(5308416));
            // Loads a pointer from the fixed address 5308416 + 20136, then the signed word 60
            // bytes into what it points to. The chain is read again for every slot, since nothing
            // here keeps the value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            // A slot moves to 1 only when the word is at least the threshold. The first five
            // thresholds are 2, 4, 7, 11 and 17, and the sixth slot needs exactly 18. For example,
            // a value of 7 sets the slots at offsets 0, 1 and 2 from the start index and leaves
            // offsets 3, 4 and 5 at 0.
            ctx->SetU64(3, ctx->GetS64(3) < 2L ? 1ul : 0ul);
            bool b_01 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(19) + 4);
            if (!b_01)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_02 = ctx->GetU64(2) != ctx->GetU64(0);
        // From here on, register 18 holds the slot base (object + 4), and every later slot address
        // is register 18 plus an index.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (!b_02)
        {
            ctx->SetS32(2, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(3, ctx->GetS64(3) < 4L ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(5));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_03 = ctx->GetU64(2) != ctx->GetU64(0);
        // The index is advanced before the branch, so the next slot address already uses the
        // following index. The same pattern repeats for the remaining slots in this group.
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (!b_03)
        {
            ctx->SetS32(2, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(3, ctx->GetS64(3) < 7L ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(5));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_05 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (!b_05)
        {
            ctx->SetS32(2, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(3, ctx->GetS64(3) < 11L ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(5));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_07 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (!b_07)
        {
            ctx->SetS32(2, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(3, ctx->GetS64(3) < 17L ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(5));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        bool b_09 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 4 is set to 2 on both paths and becomes the selector for the next sub_001EFB40
        // call.
        ctx->SetS32(4, 2);
        if (!b_09)
        {
            ctx->SetS32(4, unchecked(5308416));
            // The sixth slot uses an equality test against 18 instead of a lower bound.
            ctx->SetS32(5, 18);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            bool b_10 = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(4, 2);
            if (!b_10)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            }
        }
        // Second lookup, with key 1009. Its result becomes the index in register 16 for six slots,
        // and the index advances by one per slot whichever branch is taken.
        ctx->SetU64(31, 0x001F3828ul);
        ctx->SetS32(5, 1009);
        sub_001EFB40(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, 1);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        // Only the first slot of this group is tested for state 1. Register 3 is reset to 2 so the
        // state-2 comparison after this block works on both paths.
        bool b_11 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(3, 2);
        if (!b_11)
        {
            ctx->SetS32(2, unchecked(5308416));
            // If the pointer at 5308416 + 20132 is zero, the promotion attempt is skipped and the
            // slot stays at 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
            bool b_12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b_12)
            {
                // sub_00202120 is called with the word 1424 bytes into that structure and zero in
                // registers 5 and 6. A result above zero writes 2 into the slot, so the state-2
                // test that follows handles it in this same call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
                ctx->SetU64(31, 0x001F385Cul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00202120(ctx, ram);
                bool b_13 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, 2);
                if (!b_13)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(2));
                }
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
                ctx->SetS32(3, 2);
            }
            // The byte is read again so that a slot just set to 2 is seen by the comparison below.
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        }
        // A slot not at 2 is skipped, and the index moves to the next slot.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        else
        {
            // State-2 path: the result of sub_001DDD08 is passed to sub_001B47A0 together with the
            // slot's key and 0. The key is 1009 here and 1010 to 1014 for the next five slots.
            ctx->SetU64(31, 0x001F3884ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1009);
            ctx->SetU64(31, 0x001F3894ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            // The slot is marked 3 before the indirect call. A later call of this function
            // therefore finds it not equal to 2 and skips it.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 14);
            // The call goes through a table whose address is the object's first word. The signed
            // 16-bit value at +80 is added to the object pointer to form the first argument, and
            // the word at +84 is the target. Registers 5 and 6 carry 4 and a per-slot value: 14,
            // 9, 12, 13, 15 and 11 across the six slots.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F38B8ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            // The target was copied from register 7 into a local before the return address and
            // register 4 were updated.
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            // If the word behind 5308416 + 20136 is below 9 after the call, the function returns
            // this slot's code, one of 126 to 131 across the six slots. Otherwise it goes on, so
            // several slots in this group can reach 3 in one call.
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_15 = ctx->GetU64(2) != ctx->GetU64(0);
            // The code is loaded before the test. On the path that continues, register 2 is
            // overwritten later.
            ctx->SetS32(2, 126);
            if (b_15)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        // Register 3 was overwritten inside the branch, so the comparison value 2 is restored
        // before the next slot is read.
        ctx->SetS32(3, 2);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        else
        {
            ctx->SetU64(31, 0x001F38F0ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1010);
            ctx->SetU64(31, 0x001F3900ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 9);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F3924ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_17 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 127);
            if (b_17)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(3, 2);
        }
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        else
        {
            ctx->SetU64(31, 0x001F395Cul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1011);
            ctx->SetU64(31, 0x001F396Cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F3990ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_19 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 128);
            if (b_19)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        ctx->SetS32(3, 2);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        else
        {
            ctx->SetU64(31, 0x001F39C8ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1012);
            ctx->SetU64(31, 0x001F39D8ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 13);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F39FCul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_21 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 129);
            if (b_21)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(3, 2);
        }
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        else
        {
            ctx->SetU64(31, 0x001F3A34ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1013);
            ctx->SetU64(31, 0x001F3A44ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 15);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F3A68ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_23 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 130);
            if (b_23)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
        }
        ctx->SetS32(3, 2);
        // For the last slot of the group, its address goes into register 16, since the index is
        // not needed afterwards.
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            // Both paths set register 4 to 2 as the selector for the next lookup.
            ctx->SetS32(4, 2);
        }
        else
        {
            ctx->SetU64(31, 0x001F3AA0ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1014);
            ctx->SetU64(31, 0x001F3AB0ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(5, 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(3));
            ctx->SetS32(6, 11);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            uint tmp_jr__ = ctx->GetU32(7);
            ctx->SetU64(31, 0x001F3AD4ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_jr__, ctx, ram);
            ctx->SetS32(3, unchecked(5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1ul : 0ul);
            bool b_25 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 131);
            if (b_25)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetS32(4, 2);
        }
        // Third lookup, with key 1001. Its result indexes a run of eight slots, and the first one
        // found at 2 is set to 3 and ends the call with its own code.
        ctx->SetU64(31, 0x001F3AF8ul);
        ctx->SetS32(5, 1001);
        sub_001EFB40(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, 2);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        bool b_26 = ctx->GetU64(2) != ctx->GetU64(3);
        // The index is advanced before the branch. Register 17 already holds the matched slot's
        // address, so the early return still writes the right byte.
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_26)
        {
            ctx->SetU64(31, 0x001F3B18ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1001);
            ctx->SetU64(31, 0x001F3B28ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            // The codes for this run are 117, 118, 119, 120, 122 and 123, followed by 124 and 125
            // for the last two slots.
            ctx->SetS32(2, 117);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        // Register 17 now holds the constant 2 for every remaining comparison. Register 19 holds
        // each slot's address so the final write can reach it.
        ctx->SetS32(17, 2);
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_27 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_27)
        {
            ctx->SetU64(31, 0x001F3B54ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1002);
            ctx->SetU64(31, 0x001F3B64ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 118);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_28 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_28)
        {
            ctx->SetU64(31, 0x001F3B8Cul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1003);
            ctx->SetU64(31, 0x001F3B9Cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 119);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_29 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_29)
        {
            ctx->SetU64(31, 0x001F3BC4ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1004);
            ctx->SetU64(31, 0x001F3BD4ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 120);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_30 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_30)
        {
            ctx->SetU64(31, 0x001F3BFCul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1005);
            ctx->SetU64(31, 0x001F3C0Cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 122);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_31 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_31)
        {
            ctx->SetU64(31, 0x001F3C34ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1006);
            ctx->SetU64(31, 0x001F3C44ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 123);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_32 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!b_32)
        {
            // The last two slots of the run also use a word stored at 4784128 + 10540, which is
            // created on first use.
            ctx->SetS32(16, unchecked(4784128));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool b_33 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            // When the stored word is zero, it is built by sub_003C03B0 with 140 and then passed
            // through sub_00273678. The result is written back and reloaded into register 4, so
            // later calls reuse it instead of building another.
            if (!b_33)
            {
                ctx->SetU64(31, 0x001F3C7Cul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x001F3C84ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            }
            // The second argument is put together from a high half and a low half ORed into one
            // register. It is passed with the stored word to sub_002737C8 before the usual
            // sub_001DDD08 and sub_001B47A0 pair runs.
            ctx->SetS32(5, unchecked((int)0xB22C0000u));
            ctx->SetU64(31, 0x001F3C98ul);
            ctx->SetU64(5, ctx->GetU64(5) | 10896ul);
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, 0x001F3CA0ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1007);
            ctx->SetU64(31, 0x001F3CB0ul);
            // These slots pass 1 as the third argument to sub_001B47A0, where the earlier groups
            // pass 0.
            ctx->SetS32(6, 1);
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 124);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(16));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool b_34 = ctx->GetU64(2) != ctx->GetU64(17);
        // Register 4 is set to 2 on both paths and is reused as the selector for the lookup with
        // key 1015.
        ctx->SetS32(4, 2);
        if (!b_34)
        {
            ctx->SetS32(16, unchecked(4784128));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool b_35 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            if (!b_35)
            {
                ctx->SetU64(31, 0x001F3CE8ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x001F3CF0ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            }
            ctx->SetS32(5, unchecked((int)0xB22C0000u));
            ctx->SetU64(31, 0x001F3D04ul);
            ctx->SetU64(5, ctx->GetU64(5) | 10896ul);
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, 0x001F3D0Cul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1008);
            ctx->SetU64(31, 0x001F3D1Cul);
            ctx->SetS32(6, 1);
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 125);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetU64(31, 0x001F3D34ul);
        ctx->SetS32(5, 1015);
        // Keys 1015, 1016 and 1017 each get their own lookup. The returned value is used directly
        // as a slot index, not as the start of a run.
        sub_001EFB40(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        // Key 1015 repeats the handling of the previous two slots, including the shared word and
        // the call to sub_002737C8, and returns code 132.
        bool b_36 = ctx->GetU64(2) != ctx->GetU64(17);
        ctx->SetS32(4, 2);
        if (!b_36)
        {
            ctx->SetS32(16, unchecked(4784128));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool b_37 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            if (!b_37)
            {
                ctx->SetU64(31, 0x001F3D5Cul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x001F3D64ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            }
            ctx->SetS32(5, unchecked((int)0xB22C0000u));
            ctx->SetU64(31, 0x001F3D78ul);
            ctx->SetU64(5, ctx->GetU64(5) | 10896ul);
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, 0x001F3D80ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1015);
            ctx->SetU64(31, 0x001F3D90ul);
            ctx->SetS32(6, 1);
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 132);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)ctx->GetU32(3));
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetU64(31, 0x001F3DA8ul);
        ctx->SetS32(5, 1016);
        sub_001EFB40(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        bool b_38 = ctx->GetU64(2) != ctx->GetU64(17);
        // Register 4 is set to 2 here so that the key-1017 lookup on the else path gets selector
        // 2.
        ctx->SetS32(4, 2);
        // Key 1016 skips the shared-word call. On a match it falls through to the common write
        // below with code 133.
        if (!b_38)
        {
            ctx->SetU64(31, 0x001F3DC0ul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1016);
            ctx->SetU64(31, 0x001F3DD0ul);
            ctx->SetS32(6, 1);
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 133);
        }
        else
        {
            ctx->SetU64(31, 0x001F3DE4ul);
            ctx->SetS32(5, 1017);
            sub_001EFB40(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            bool b_39 = ctx->GetU64(2) != ctx->GetU64(17);
            // Key 1017 is the last check. If its slot is not at 2, the function returns 0, and any
            // slot changes made earlier in this call stay in place.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b_39)
            {
                Epilogue(ctx, ram);
                return;
            }
            ctx->SetU64(31, 0x001F3DFCul);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1017);
            ctx->SetU64(31, 0x001F3E0Cul);
            ctx->SetS32(6, 1);
            sub_001B47A0(ctx, ram);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, 134);
        }
        // This write is shared by keys 1016 and 1017: register 16 holds the matched slot's address
        // and register 3 holds 3.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(3));
        Epilogue(ctx, ram);
        return;

        // Restores registers 16 to 19 and the return address from the offsets saved at entry,
        // releases the 80-byte frame and passes the return address to the dispatcher. The result
        // in register 2 is left untouched.
        static void Epilogue(CpuContext* c, byte* mem)
        {
            c->SetVec(16, Ps2Memory.Read128(c, mem, c->GetU32(29) + 64u));
            c->SetVec(17, Ps2Memory.Read128(c, mem, c->GetU32(29) + 48u));
            c->SetVec(18, Ps2Memory.Read128(c, mem, c->GetU32(29) + 32u));
            c->SetVec(19, Ps2Memory.Read128(c, mem, c->GetU32(29) + 16u));
            c->SetU64(31, Ps2Memory.Read64(c, mem, c->GetU32(29)));
            c->SetS32(29, c->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(c, c->GetU32(31));
        }
    }
}
