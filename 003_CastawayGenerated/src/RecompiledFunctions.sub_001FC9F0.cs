/*
 * Runs one routine that applies an action, chosen by a small index, to a record whose address
 * arrives in register 4. The index is the low 16 bits of register 5 minus one. Values 1 to 17
 * select one of 17 word entries in a table at 0x004B93C0, and any other value goes straight to the
 * epilogue with no effect. Most known table entries are inline cases that set or clear flag bits
 * in bytes of the record held in r16. A few read a global pointer at 0x0050A6AC and call a helper,
 * or callbacks stored in the object it points to. Registers 16, 17 and 31 are saved in a 48-byte
 * stack frame and restored before OnReturn, except when the table word is not a known case and
 * control passes to JumpIndirect instead.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The frame holds r31 at sp+0, r17 at sp+16 and r16 at sp+32, and the epilogue reads it back
    /// from the same offsets.
    /// </summary>
    public static void sub_001FC9F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before any register or memory is
        // touched, so neither the frame setup nor the epilogue runs.
        if (RuntimeDispatcher.CheckEntry(0x001FC9F0, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)0xFFFF0000));
        // This and the next steps compute r3 as the low 16 bits of r5 minus one, sign-extended:
        // shifting left 16 and adding 0xFFFF0000 subtracts one in the upper half. For r5 = 5,
        // 0x00050000 + 0xFFFF0000 wraps to 0x00040000, and the arithmetic shift right by 16 gives
        // 4. For r5 = 0 the sum is 0xFFFF0000, and r3 becomes -1.
        ctx->SetS32(5, ((int)((uint)(ctx->GetU32(5)) << (int)(16 & 31))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(5, (int)ctx->GetS32(5) + (int)ctx->GetS32(2));
        // r16 must be saved before it is reused as the record base just below; the 128-bit store
        // keeps the whole register.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(3, ((int)ctx->GetS32(5) >> (int)(16 & 31)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29) + 16), ctx->GetVec(17));
        // r16 holds the record address from r4 for the rest of the switch. Adding register 0, the
        // operand every comparison in this method tests against, copies r4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Unsigned compare: r3 in 0..16 gives 1. The -1 that comes from r5 = 0, and any index of
        // 17 or more, are not below 17 when read as unsigned, so r2 becomes 0.
        ctx->SetU64(2, ((ctx->GetU64(3) < 17) ? 1UL : 0UL));
        // When the compare result equals r0, the switch is skipped and only the epilogue runs.
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetS32(29)), ctx->GetU64(31));
        // Only the 0x001FCB64 case clears this, because it restores r16 itself.
        bool restoreR16 = true;
        if (!outOfRange)
        {
            // Builds the table base 0x004C0000 - 27712 = 0x004B93C0 and indexes it by r3 * 4;
            // index 4 reads the word at 0x004B93D0.
            ctx->SetS32(2, (int)unchecked((int)0x004C0000));
            ctx->SetS32(3, ((int)((uint)(ctx->GetU32(3)) << (int)(2 & 31))));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -27712);
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3))));
            uint target = ctx->GetU32(4);
            // The loaded word is a code address. Known addresses run inline below, and any other
            // address goes to JumpIndirect.
            switch (target)
            {
                // Loads a pointer from 0x00514EA8 (0x00510000 + 20136) and reads the 16-bit count
                // at its offset 60. It uses (count - 1) * 8 as a byte offset into 8-byte entries
                // at r16 and sets bit 1 of that entry's first halfword. With count 3 the entry is
                // r16 + 16; with count 0 the offset is -8, the entry just before r16.
                case 0x001FCA38:
                    ctx->SetS32(3, (int)unchecked((int)0x00510000));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + 20136)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(4) + 60)));
                    ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                    ctx->SetS32(2, ((int)((uint)(ctx->GetU32(2)) << (int)(3 & 31))));
                    ctx->SetS32(2, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(2))));
                    ctx->SetU64(3, ctx->GetU64(3) | 2UL);
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(2)), (ushort)(ctx->GetU32(3)));
                    break;
                // Finds the same entry as the previous case but keeps its address in r4 and sets
                // bit 1 only when it is clear. It then calls sub_00251EB0 with r4 holding the word
                // at 0x0050A6AC and stores the low 16 bits of r2 at r16 + 216.
                case 0x001FCA60:
                {
                    ctx->SetS32(3, (int)unchecked((int)0x00510000));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + 20136)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(4) + 60)));
                    ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                    ctx->SetS32(2, ((int)((uint)(ctx->GetU32(2)) << (int)(3 & 31))));
                    ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(4))));
                    ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                    bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // r2 gets the 0x00510000 base before the test, and the write path, which
                    // overwrites r2, sets it again, so both paths reach the load below with the
                    // same base.
                    ctx->SetS32(2, (int)unchecked((int)0x00510000));
                    if (!flagSet)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) | 2UL);
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(4)), (ushort)(ctx->GetU32(2)));
                        ctx->SetS32(2, (int)unchecked((int)0x00510000));
                    }
                    // 2083484 is 0x001FCA9C, placed in r31 as the return address before the call,
                    // as every call in this method does.
                    ctx->SetU64(31, (ulong)(2083484));
                    // 0x00510000 - 22868 = 0x0050A6AC, the same global word that the callback
                    // cases read.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + -22868)));
                    sub_00251EB0(ctx, ram);
                    // Whatever sub_00251EB0 leaves in r2 is stored as a halfword at r16 + 216.
                    Ps2Memory.Write16(ctx, ram, (uint)((int)ctx->GetS32(16) + 216), (ushort)(ctx->GetU32(2)));
                    break;
                }
                // Clears bit 0 of the bytes at 218 and 219 with mask 0xFFFFFFFE and sets bit 0 of
                // the bytes at 220 and 221. The four bytes are distinct, so the order of the
                // writes does not change the result.
                case 0x001FCAA4:
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 218)));
                    ctx->SetS32(6, unchecked((int)0xFFFFFFFE));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 219)));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 220)));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 221)));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(6));
                    ctx->SetU64(5, ctx->GetU64(5) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 218), (byte)(ctx->GetU32(3)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 219), (byte)(ctx->GetU32(4)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 221), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 220), (byte)(ctx->GetU32(5)));
                    break;
                // This case and the other two-byte cases each read a pair of adjacent bytes of the
                // record, OR in a constant and write both back. Bit 0 is set here and at 250/251,
                // 260/261, 288/289 and 246/247; bits 0 and 1 at 266/267, 238/239 and 242/243; bit
                // 1 at 248/249.
                case 0x001FCADC:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 232)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 233)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 232), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 233), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCAF8:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 250)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 251)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 250), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 251), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCB14:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 260)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 261)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 260), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 261), (byte)(ctx->GetU32(3)));
                    break;
                // Sets bit 0 in each of the four bytes 284 to 287.
                case 0x001FCB30:
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 284)));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 285)));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 286)));
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 287)));
                    ctx->SetU64(4, ctx->GetU64(4) | 1UL);
                    ctx->SetU64(5, ctx->GetU64(5) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 284), (byte)(ctx->GetU32(3)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 285), (byte)(ctx->GetU32(4)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 287), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 286), (byte)(ctx->GetU32(5)));
                    break;
                // Sets bit 0 in bytes 228 to 231, 270 and 271. It then replaces r16 with the word
                // at 0x0050A6AC and calls, twice, the callback of the object stored at that word's
                // offset 196.
                case 0x001FCB64:
                {
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 228)));
                    ctx->SetS32(8, (int)unchecked((int)0x00510000));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 231)));
                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 229)));
                    ctx->SetU64(4, ctx->GetU64(4) | 1UL);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 230)));
                    ctx->SetU64(5, ctx->GetU64(5) | 1UL);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 270)));
                    ctx->SetU64(7, ctx->GetU64(7) | 1UL);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 271)));
                    ctx->SetU64(6, ctx->GetU64(6) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 228), (byte)(ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 231), (byte)(ctx->GetU32(5)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 271), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 229), (byte)(ctx->GetU32(7)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 230), (byte)(ctx->GetU32(6)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 270), (byte)(ctx->GetU32(3)));
                    // From here r16 no longer holds the record address, so every record write in
                    // this case must come before this load.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(8) + -22868)));
                    ctx->SetS32(17, (int)ctx->GetS32(16) + 196);
                    // The test is on r17, the address r16 + 196. r5 is set to 4 before the branch,
                    // so it holds 4 even when both calls are skipped.
                    bool noObject = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(5, 4);
                    if (noObject) break;
                    // The object's offset 80 holds a signed 16-bit adjustment and offset 84 the
                    // callback address. r4 becomes r17 plus that adjustment, and r5 = 4 and r6 =
                    // 17 are passed alongside it.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + 196)));
                    ctx->SetS32(6, 17);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + 80)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + 84)));
                    uint firstCallback = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001FCBD8UL);
                    ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(firstCallback, ctx, ram);
                    // The object pointer and callback are read from memory again after the first
                    // call rather than reused from r3 and r2. A callback that changes the word at
                    // offset 196 therefore affects the second call, which passes r5 = 2 and r6 =
                    // 522.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(16) + 196)));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(6, 522);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(3) + 80)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(3) + 84)));
                    uint secondCallback = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001FCBF4UL);
                    ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(secondCallback, ctx, ram);
                    // r16 is restored from its stack slot here, and the flag stops the shared
                    // epilogue from reading the same slot a second time.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + 32)));
                    restoreR16 = false;
                    break;
                }
                case 0x001FCBFC:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 266)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 267)));
                    ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 3UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 266), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 267), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCC18:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 248)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 249)));
                    ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 2UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 248), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 249), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCC34:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 238)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 239)));
                    ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 3UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 238), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 239), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCC50:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 242)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 243)));
                    ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 3UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 242), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 243), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCC6C:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 288)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 289)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 288), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 289), (byte)(ctx->GetU32(3)));
                    break;
                case 0x001FCC88:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 246)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetS32(16) + 247)));
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 246), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (uint)((int)ctx->GetS32(16) + 247), (byte)(ctx->GetU32(3)));
                    break;
                // Follows the same callback pattern as the second half of the 0x001FCB64 case,
                // with r7 holding the address of offset 196 and r6 = 18. It makes one call and
                // writes nothing to the record.
                case 0x001FCCA4:
                {
                    ctx->SetS32(2, (int)unchecked((int)0x00510000));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + -22868)));
                    ctx->SetS32(7, (int)ctx->GetS32(2) + 196);
                    bool noObject = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(5, 4);
                    if (!noObject)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + 196)));
                        ctx->SetS32(6, 18);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetS32(2) + 80)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2) + 84)));
                        uint callback = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001FCCD0UL);
                        ctx->SetS32(4, (int)ctx->GetS32(7) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                    }
                    break;
                }
                // 0x001FCCD0 is also the return address stored by the previous case; this entry
                // does nothing and goes to the epilogue.
                case 0x001FCCD0:
                    break;
                default:
                    // Returns without the epilogue, so r16, r17, r31 and the stack pointer are
                    // left as this method set them.
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        // Reached after every case that breaks, and when the index was out of range.
        if (restoreR16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + 32)));
        }
        // Restores r17 and r31 from the frame and pops the 48 bytes before passing the restored
        // return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetS32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
