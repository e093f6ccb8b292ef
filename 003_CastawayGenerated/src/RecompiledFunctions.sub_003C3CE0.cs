/*
 * Walks a table of 12-byte descriptors found through register 5 and calls sub_003C4FA8 once for
 * each descriptor whose first word is nonzero. Each call gets an index from 1 to 13 and a pointer
 * to a value taken from the structure in register 4, from the descriptor table, or from a stack
 * slot. The registers follow the MIPS convention used by CpuContext: arguments arrive in registers
 * 4 to 9, register 2 carries results, register 29 is the stack pointer and register 31 the return
 * address. Register 2 ends as 0 when sub_003C4470 returns zero and as 1 on every other path.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is kept in register 19 and register 5 in register 17 through almost the whole
    /// body, and register 6 is kept in register 20. Register 7 is tested once, to decide whether
    /// the calls guarded by the byte at offset 1378 run.
    /// </summary>
    public static void sub_003C3CE0(CpuContext* ctx, byte* ram)
    {
        // The constant equals the hex address in the method name. When CheckEntry returns true,
        // the body is skipped entirely, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(3947744, ctx, ram)) return;

        // Opens a 192-byte frame. Registers 16 to 21 are saved as full 128-bit values at offsets
        // 96 to 176, and register 31 at offset 80, because each is overwritten below. The epilogue
        // reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        // Adding register 0, which always reads as zero, is a plain copy. Register 6 is moved into
        // register 20 so it survives the calls below.
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        // Register 16 points eight bytes below the register 6 value, so the word read next sits
        // four bytes below it.
        ctx->SetS32(16, ctx->GetS32(20) + -8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Bit 1 of that word decides whether 4 is added after masking.
        ctx->SetU64(2, ctx->GetU64(3) & 2u);
        bool flag2 = !(ctx->GetU64(2) == (ulong)0);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // 2147418112 ORed with 65528 gives the mask 0x7FFFFFF8, which clears bit 31 and the low
        // three bits. A word of 33 has bit 1 clear, so register 18 becomes 32 + 4 = 36. A word of
        // 35 has bit 1 set, so register 18 is just 32.
        if (!flag2)
        {
            ctx->SetS32(2, 2147418112);
            ctx->SetU64(2, ctx->GetU64(2) | 65528u);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(18, ctx->GetS32(2) + 4);
        }
        else
        {
            ctx->SetS32(2, 2147418112);
            ctx->SetU64(2, ctx->GetU64(2) | 65528u);
            ctx->SetU64(18, ctx->GetU64(3) & ctx->GetU64(2));
        }
        bool flag4 = ctx->GetU64(7) == (ulong)0;
        // The 1 loaded here serves as the comparison value for the byte at offset 1378. A byte
        // already equal to 1, or a zero register 7, skips both calls.
        ctx->SetS32(2, 1);
        if (!flag4)
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1378u));
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // sub_003C2C58 gets the structure and the write position. Its result in register 2
                // becomes the third argument of sub_0047C480, whose second argument is the byte at
                // offset 1378 read again after the first call.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Each constant stored in register 31 before a call is the address just past that
                // call site. The callee's OnReturn uses it as its return address.
                ctx->SetU64(31, 3947868);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_003C2C58(ctx, ram);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1378u));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3947884);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
            }
        }
        // Register 21 keeps the sum of registers 16 and 18 for the last descriptor block.
        // sub_0047C480 is then called on the address two bytes below that sum, with 0 and 2 as its
        // other arguments.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(18));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, 2);
        ctx->SetU64(31, 3947908);
        ctx->SetS32(4, ctx->GetS32(4) + -2);
        sub_0047C480(ctx, ram);
        // sub_003C4470 gets the structure, the write position, the word at offset 176 of the
        // descriptor table, and zero in registers 7 and 8.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3947932);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C4470(ctx, ram);
        bool flag5 = ctx->GetU64(2) == (ulong)0;
        // Register 2 is zeroed before the branch, so a zero result from sub_003C4470 makes this
        // method return 0 with no descriptor handled.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag5)
        {
            bool earlyExit = false;
            // The words at offsets 172 and 176 are compared unsigned against 3, so a negative word
            // counts as large. The method stops early, returning 1, only when both words are below
            // 3. Otherwise it goes on with the first descriptor's enable word, at offset 16,
            // already loaded.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
            ctx->SetU64(2, ctx->GetU64(2) < (ulong)3 ? (ulong)1 : (ulong)0);
            if (ctx->GetU64(2) == (ulong)0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                ctx->SetU64(2, ctx->GetU64(2) < (ulong)3 ? (ulong)1 : (ulong)0);
                earlyExit = !(ctx->GetU64(2) == (ulong)0);
                ctx->SetS32(2, 1);
                if (!earlyExit)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                }
            }
            if (!earlyExit)
            {
                bool flag11 = ctx->GetU64(2) == (ulong)0;
                // Each descriptor has a nonzero first word that enables it, and words at +4 and +8
                // that go to registers 8 and 9 of sub_003C4FA8. Register 6 carries the index and
                // register 7 the value pointer. For index 1, the pointer is to a stack slot
                // holding the low 32 bits of the structure address.
                ctx->SetS32(16, ctx->GetS32(17) + 16);
                if (!flag11)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(19));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 3948016);
                    ctx->SetS32(7, ctx->GetS32(29) + 56);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                bool flag12 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 28);
                // Indices 2 and 3 pass pointers straight into the descriptor table, at offsets 180
                // and 184.
                if (!flag12)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetU64(31, 3948056);
                    ctx->SetS32(7, ctx->GetS32(17) + 180);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                bool flag13 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 40);
                if (!flag13)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 3);
                    ctx->SetU64(31, 3948096);
                    ctx->SetS32(7, ctx->GetS32(17) + 184);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                bool flag14 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 52);
                if (!flag14)
                {
                    // For index 4, a nonzero word at offset 192 makes the code lay the words at
                    // 188 and 192 side by side at stack offset 32. It then copies those eight
                    // bytes with left/right unaligned loads and stores to offset 16, and on to
                    // offset 0, where register 7 points. A zero word instead points register 7 at
                    // offset 188 directly.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                    bool flag15 = ctx->GetU64(3) == (ulong)0;
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!flag15)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                        ctx->SetS32(6, 4);
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        // Registers 8 and 9 are loaded only after the copies, because register 8
                        // was the scratch register for the second copy.
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetU64(31, 3948188);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        sub_003C4FA8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, 4);
                        ctx->SetU64(31, 3948220);
                        ctx->SetS32(7, ctx->GetS32(17) + 188);
                        sub_003C4FA8(ctx, ram);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                bool flag18 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 64);
                if (!flag18)
                {
                    // For index 5, a nonzero word at offset 1396 of the structure is passed as the
                    // value pointer, with the descriptor's own +4 word. Otherwise a zero byte at
                    // stack offset 48 is passed, and register 8 is forced to 1 in place of that
                    // word.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1396u));
                    bool flag19 = ctx->GetU64(7) == (ulong)0;
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!flag19)
                    {
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 3948264);
                        ctx->SetS32(6, 5);
                        sub_003C4FA8(ctx, ram);
                    }
                    else
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, 5);
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetS32(7, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 3948300);
                        ctx->SetS32(8, 1);
                        sub_003C4FA8(ctx, ram);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                bool flag22 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 76);
                if (!flag22)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 6);
                    ctx->SetU64(31, 3948340);
                    // Indices 6 and 7 point at offsets 196 and 204 of the descriptor table, which
                    // are not the 12-byte descriptor slots themselves.
                    ctx->SetS32(7, ctx->GetS32(17) + 196);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                bool flag23 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 88);
                if (!flag23)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 7);
                    ctx->SetU64(31, 3948380);
                    ctx->SetS32(7, ctx->GetS32(17) + 204);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                bool flag24 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 100);
                if (!flag24)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // Index 8 always points at a freshly zeroed word at stack offset 60.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
                    ctx->SetS32(6, 8);
                    ctx->SetU64(31, 3948424);
                    ctx->SetS32(7, ctx->GetS32(29) + 60);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112u));
                bool flag25 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 112);
                if (!flag25)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 9);
                    ctx->SetU64(31, 3948464);
                    // Index 9 points into the register 4 structure at offset 1472, not into the
                    // descriptor table.
                    ctx->SetS32(7, ctx->GetS32(19) + 1472);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                bool flag26 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 124);
                if (!flag26)
                {
                    // For index 10, sub_0048A440 is called with whatever argument registers remain
                    // set. Its result goes to sub_00356B98 with 147456000 as the second argument.
                    ctx->SetU64(31, 3948484);
                    sub_0048A440(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3948496);
                    ctx->SetS32(5, 147456000);
                    sub_00356B98(ctx, ram);
                    // Shifting left and then arithmetically right by 32 sign-extends the low 32
                    // bits, so 0x80000000 becomes 0xFFFFFFFF80000000. Only the low 32 bits are
                    // then stored at stack offset 64 for register 7 to point at.
                    ctx->SetU64(2, ctx->GetU64(2) << 32);
                    ctx->SetS64(2, ctx->GetS64(2) >> 32);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 10);
                    ctx->SetU64(31, 3948536);
                    ctx->SetS32(7, ctx->GetS32(29) + 64);
                    sub_003C4FA8(ctx, ram);
                }
                // The descriptors at offsets 148 and 160 are handled before the one at 136, so
                // indices 12 and 13 are emitted before index 11.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                bool flag27 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 148);
                if (!flag27)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // Index 12 passes register 18 minus the word at offset 180, minus 4, stored at
                    // stack offset 68. With register 18 at 36 and that word at 12, the value is
                    // 20.
                    ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    ctx->SetS32(6, 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                    ctx->SetU64(31, 3948592);
                    ctx->SetS32(7, ctx->GetS32(29) + 68);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                bool flag28 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 160);
                if (!flag28)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 13);
                    ctx->SetU64(31, 3948632);
                    // Index 13 points into the register 4 structure at offset 1412.
                    ctx->SetS32(7, ctx->GetS32(19) + 1412);
                    sub_003C4FA8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                bool flag29 = ctx->GetU64(2) == (ulong)0;
                ctx->SetS32(16, ctx->GetS32(17) + 136);
                if (!flag29)
                {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 11);
                    ctx->SetU64(31, 3948672);
                    // Index 11 passes a zero value pointer. The call's result is kept in register
                    // 18, replacing the masked value. A zero result skips the rest of this block.
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C4FA8(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    bool flag30 = ctx->GetU64(18) == (ulong)0;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!flag30)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(31, 3948696);
                        // sub_0047C480 is called on the returned address, with the byte at offset
                        // 1379 and the descriptor's +4 word.
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1379u));
                        sub_0047C480(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                        // Register 20 becomes the low 16 bits of the returned address minus the
                        // sum of the write position and the word at offset 180. Register 4 is left
                        // holding that sum for the next call. Example: a result of 0x1200, a
                        // position of 0x1000 and a word of 0x40 give 0x1200 - 0x1040 = 0x1C0.
                        ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(3));
                        ctx->SetS32(4, ctx->GetS32(18) - ctx->GetS32(6));
                        ctx->SetU64(20, ctx->GetU64(4) & 65535u);
                        // Subtracting 1 before the unsigned test lets through only differences
                        // from 1 to 16384. A difference of 0 wraps to a huge value and skips the
                        // block.
                        ctx->SetS32(2, ctx->GetS32(20) + -1);
                        ctx->SetU64(2, ctx->GetU64(2) < (ulong)16384 ? (ulong)1 : (ulong)0);
                        bool flag31 = ctx->GetU64(2) == (ulong)0;
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!flag31)
                        {
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1379u));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 3948744);
                            // Register 17 is reassigned to the address two bytes below register
                            // 21. This is the same address passed to sub_0047C480 before
                            // sub_003C4470, and the descriptor table pointer is not needed after
                            // this point.
                            ctx->SetS32(17, ctx->GetS32(21) + -2);
                            sub_0047C480(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetS32(5, ctx->GetS32(29) + 50);
                            // The halfword stored at stack offset 50 is the low half of the
                            // descriptor's +4 word plus the difference. The first sub_00463750
                            // call gets that slot and an address two bytes past register 18 plus
                            // the same +4 word.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetS32(6, 2);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                            ctx->SetS32(4, ctx->GetS32(4) + 2);
                            ctx->SetU64(31, 3948780);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 50u, (ushort)ctx->GetU32(2));
                            sub_00463750(ctx, ram);
                            // The next two sub_00463750 calls use the same two addresses in
                            // swapped order: stack offset 52 and register 17. Between the calls,
                            // the halfword at offset 52 has the difference added, so the second
                            // call receives the updated value.
                            ctx->SetS32(16, ctx->GetS32(29) + 52);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3948800);
                            ctx->SetS32(6, 2);
                            sub_00463750(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 52u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 2);
                            ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                            ctx->SetU64(31, 3948828);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 52u, (ushort)ctx->GetU32(3));
                            sub_00463750(ctx, ram);
                        }
                    }
                }
                // Every path that gets past the early-exit check returns 1 from here, whichever
                // descriptors were enabled.
                ctx->SetS32(2, 1);
            }
        }
        // Registers 16 to 21 and 31 are read back from the offsets they were saved to, and the
        // frame is released. Register 2 is not touched here, so it still holds the result when
        // OnReturn transfers control to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
