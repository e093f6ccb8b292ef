/*
 * Handles one selector request against an object. sub_002F3B88 opens a 128-byte stack frame and
 * saves registers 16 to 19 and 31. It calls HandleCommand_002F3B88 only when the words at offsets
 * 10504 and 10508 past base 4784128 are equal; register 17 then holds the object pointer from
 * register 4 and register 16 the selector from register 5. HandleCommand_002F3B88 tests the
 * selector against a chain of entries near 5046272 through sub_0047C808, and a zero in register 2
 * picks a branch. Several branches share a word at base+10540, which CreateSharedObject_002F3B88
 * fills on demand and PostSharedMessage_002F3B88 passes to sub_002737C8. The integer the handler
 * returns tells the caller which saved registers it has already reloaded from the frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 acts as the stack pointer: the frame is made by subtracting 128 and released by
    /// adding it back, after which OnReturn receives the reloaded register 31.
    /// </summary>
    public static unsafe void sub_002F3B88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is built, so nothing
        // is saved, restored or passed to OnReturn.
        if (RuntimeDispatcher.CheckEntry(3095432U, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 4784128);
        // Each Write128 comes before the assignment that overwrites the same register, so register
        // 18 is stored here before it is set to the base.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        ctx->SetS32(18, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        // The selector and the object pointer are copied into registers 16 and 17 because the
        // handler reuses registers 4 and 5 as arguments for every call it makes.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Registers 2, 18 and 19 all hold base 4784128, so this read and the next one compare
        // adjacent words at base+10508 and base+10504. The handler can later store 9 at
        // base+10504, and then a later entry runs the handler only if base+10508 also holds 9.
        ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10508U));
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10504U));
        bool flag1 = !(ctx->GetU64(3) == ctx->GetU64(6));
        // Register 31 is saved because the handler sets it before each of its calls, and OnReturn
        // needs the value held on entry.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        // firstRestored is the lowest saved register the handler has not reloaded: 16 means reload
        // all, 17 means register 16 is already reloaded, and 18 means both 16 and 17 are. When the
        // words differ, the default 16 makes every reload run.
        int firstRestored = 16;
        if (!flag1)
            firstRestored = HandleCommand_002F3B88(ctx, ram);
        if (firstRestored <= 16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        if (firstRestored <= 17)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        // Registers 18, 19 and 31 are reloaded on every path, since no branch of the handler reads
        // them back from the frame.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        // The frame is released only after all reloads, which address it through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Each sub_0047C808 call gets register 4 as 5046272 plus an offset and register 5 as the
    /// selector. On a nonzero result, register 4 is reset to 5046272 so the next offset is added to
    /// the same base. The offsets are tried in order: 21752, 21768, 21784, 21800, 21816, 21832,
    /// 21936, 21856, then 21968 and 21896.
    /// </summary>
    private static unsafe int HandleCommand_002F3B88(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(4, 5046272);
        // A constant is placed in register 31 before every call, so the caller cannot rely on its
        // own register 31 here and reloads it from the frame instead.
        ctx->SetU64(31, 3095500UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21752);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // When the word at offset 316 of the object is nonzero, the branch only reloads
            // register 16 and reports 17; the 21768, 21784 and 21800 branches make the same check
            // first.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316U));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
                return 17;
            }
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288U));
            ctx->SetU64(31, 3095532UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_002FADF0 receives the object and its word at offset 288. A zero result goes to
            // the shared-word path, with register 16 set to base 4784128, the base that path reads
            // through.
            sub_002FADF0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, 4784128);
            }
            else
            {
                // The word at offset 288 times 4 indexes words starting at object+140; a value of
                // 3 reads object+152. If the word at that entry's pointer plus 4 is nonzero,
                // control also goes to the shared-word path.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288U));
                ctx->SetS32(2, (int) ((uint) ctx->GetS32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140U));
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    // The halfword at sp+32 and the word at sp+36 are zeroed before going to
                    // sub_0024FD60 as registers 8 and 9. Register 18 starts at 0 so it stays 0
                    // when the first byte at sp is zero.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32U, (ushort) ctx->GetU32(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3095584UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(0));
                    sub_0024FBC0(ctx, ram);
                    ctx->SetZ32(6, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 296U));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetZ32(7, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 288U));
                    ctx->SetS32(8, ctx->GetS32(29) + 32);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    // sub_0024FD60 gets the sub_0024FBC0 result as register 4, the signed halfword
                    // at offset 308 as register 5, and the buffer at sp as register 10.
                    ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 308U));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    // Registers 6 and 7 are the bytes at offsets 296 and 288 plus one, truncated
                    // to signed 8 bits by shifting left then arithmetic right by 24: 4 gives 5,
                    // 127 gives -128, 255 gives 0.
                    ctx->SetS32(6, (int) ((uint) ctx->GetS32(6) << 24));
                    ctx->SetS32(7, (int) ((uint) ctx->GetS32(7) << 24));
                    ctx->SetS32(6, ctx->GetS32(6) >> 24);
                    ctx->SetS32(7, ctx->GetS32(7) >> 24);
                    ctx->SetS32(9, ctx->GetS32(29) + 36);
                    ctx->SetU64(31, 3095640UL);
                    ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0024FD60(ctx, ram);
                    // Register 18 ends as the last nonzero byte before the first zero among the
                    // first 27 bytes at sp: bytes 5, 7, 0 give 7. If all 27 are nonzero, index 26
                    // is used, because the counter in register 4 stops the scan before index 27 is
                    // read.
                    ctx->SetZ32(3, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    bool flag2 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!flag2)
                    {
                        ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetZ32(18, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        while (true)
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, (ulong) (ctx->GetS64(4) < 27L ? 1 : 0));
                            bool flag3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            if (!flag3)
                            {
                                ctx->SetZ32(2, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    ctx->SetZ32(18, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                else
                                    break;
                            }
                            else
                                break;
                        }
                    }
                    // Adding 4294944428 wraps modulo 2^32, so this reads the word 22868 bytes
                    // below 5308416. A zero result from sub_00251578 ends the branch with 16,
                    // since register 16 now holds that result.
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308U));
                    ctx->SetU64(31, 3095708UL);
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428U));
                    sub_00251578(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool flag4 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(3, 4849664);
                    if (flag4)
                        return 16;
                    // The word 22792 bytes below 4849664 is compared with offset 288 plus one.
                    // Only when they differ do sub_00343C28, the store of 4 at 5308416+20272 and
                    // sub_00251430 run; sub_00251430 gets the sub_00251578 result, 46, and the
                    // scanned byte.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288U));
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944504U));
                    ctx->SetS32(5, ctx->GetS32(2) + 1);
                    bool flag5 = ctx->GetU64(4) == ctx->GetU64(5);
                    ctx->SetS32(4, 5308416);
                    if (!flag5)
                    {
                        ctx->SetU64(31, 3095748UL);
                        ctx->SetS32(4, ctx->GetS32(4) + 6360);
                        sub_00343C28(ctx, ram);
                        ctx->SetS32(3, 5308416);
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20272U, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3095776UL);
                        ctx->SetS32(5, 46);
                        sub_00251430(ctx, ram);
                    }
                    // Register 16 becomes the base again for the shared word. The 9 is stored
                    // through register 19 because register 18 now holds the scanned byte.
                    ctx->SetS32(16, 4784128);
                    ctx->SetS32(2, 9);
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                    bool flag6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10504U, ctx->GetU32(2));
                    // The same lazy setup as CreateSharedObject_002F3B88, written inline.
                    if (!flag6)
                    {
                        ctx->SetU64(31, 3095804UL);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 3095812UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                    }
                    // The low 16 bits of 927662080 are zero, so the OR gives 927718634 as register
                    // 5 for sub_002737C8.
                    ctx->SetS32(5, 927662080);
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                    ctx->SetU64(31, 3095832UL);
                    ctx->SetU64(5, ctx->GetU64(5) | 56554UL);
                    sub_002737C8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
                    return 17;
                }
            }
            // Register 16 holds base 4784128 here. Register 5 is set again after creation because
            // PostSharedMessage_002F3B88 ORs its low bits into whatever register 5 holds.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            bool flag7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 939786240);
            if (!flag7)
            {
                CreateSharedObject_002F3B88(ctx, ram);
                ctx->SetS32(5, 939786240);
            }
            return PostSharedMessage_002F3B88(ctx, ram);
        }
        // Before every later comparison, register 5 is reloaded from the selector copy in register
        // 16.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3095872UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21768);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316U));
            bool flag8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            if (flag8)
                return 17;
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            bool flag9 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The shared word is read into register 4 before the test and read again only when it
            // had to be created.
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            if (!flag9)
            {
                ctx->SetU64(31, 3095916UL);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3095924UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            }
            // 716111872 with 62296 ORed into its clear low half gives 716174168.
            ctx->SetS32(5, 716111872);
            ctx->SetU64(31, 3095944UL);
            ctx->SetU64(5, ctx->GetU64(5) | 62296UL);
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, 9);
            // Register 18 still holds the base on this path, so the 9 marks base+10504 directly.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10504U, ctx->GetU32(2));
            return 16;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3095968UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21784);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316U));
            bool flag10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            if (flag10)
                return 17;
            // A nonzero word at offset 328 ends with 18, since registers 16 and 17 have both been
            // reloaded by then.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328U));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                return 18;
            }
            // The counter at offset 324 is decremented and stored. A negative result is replaced
            // by 0, so 0 stays 0 and only starting values of 1 or more reach the four calls.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324U));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool flag11 = ctx->GetS64(2) >= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
            if (!flag11)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(0));
                return 17;
            }
            // Object+248 is the first argument to all four calls; sub_0027DA00 and sub_0027E2C0
            // also get 5046272+22240 and 5046272+22264.
            ctx->SetS32(16, ctx->GetS32(17) + 248);
            ctx->SetU64(31, 3096036UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3096052UL);
            ctx->SetS32(5, ctx->GetS32(5) + 22240);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3096068UL);
            ctx->SetS32(5, ctx->GetS32(5) + 22264);
            sub_0027E2C0(ctx, ram);
            ctx->SetU64(31, 3096076UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            return 17;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3096096UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21800);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316U));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
                return 17;
            }
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328U));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
                return 17;
            }
            // The counter is incremented, and 3 or more is stored as 2, capping it at 2. The four
            // calls on object+248 run only when the new value is below 3, this time with
            // 5046272+22280 for sub_0027E2C0.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324U));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(3, (ulong) (ctx->GetS64(2) < 3L ? 1 : 0));
            bool flag12 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
            if (!flag12)
            {
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(17) + 248);
                ctx->SetU64(31, 3096172UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3096188UL);
                ctx->SetS32(5, ctx->GetS32(5) + 22240);
                sub_0027DA00(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3096204UL);
                ctx->SetS32(5, ctx->GetS32(5) + 22280);
                sub_0027E2C0(ctx, ram);
                ctx->SetU64(31, 3096212UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D910(ctx, ram);
            }
            // sub_002FADF8 gets the object and the counter. On a zero result the counter is
            // decremented again and the shared word is posted; for example, 0 becomes 1, is
            // passed, and is stored back as 0.
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324U));
            ctx->SetU64(31, 3096224UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002FADF8(ctx, ram);
            bool flag13 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            if (flag13)
                return 17;
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324U));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool flag14 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
            if (!flag14)
                CreateSharedObject_002F3B88(ctx, ram);
            ctx->SetS32(5, 939786240);
            return PostSharedMessage_002F3B88(ctx, ram);
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3096312UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21816);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // The word at offset 316 toggles 0 to 1 and 1 to 0. Each toggle makes two sub_0027CD58
            // calls on object+248, using entries 22304 and 22328, with register 6 flags in
            // opposite orders. It then calls sub_002800F0, followed by sub_00280418 (turning on)
            // or sub_002803B0 (turning off), both with object+128. Any other value only reads the
            // shared word.
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316U));
            bool flag15 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!flag15)
            {
                bool flag16 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(16, 4784128);
                if (flag16)
                {
                    ctx->SetS32(16, ctx->GetS32(17) + 248);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316U, ctx->GetU32(0));
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 22304);
                    ctx->SetU64(31, 3096460UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027CD58(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3096480UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 22328);
                    sub_0027CD58(ctx, ram);
                    ctx->SetU64(31, 3096488UL);
                    // Register 16 returns to the base so the shared word can be read through it
                    // after these calls.
                    ctx->SetS32(16, 4784128);
                    sub_002800F0(ctx, ram);
                    ctx->SetS32(6, 5046272);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(17) + 128);
                    ctx->SetU64(31, 3096508UL);
                    ctx->SetS32(6, ctx->GetS32(6) + 22344);
                    sub_002803B0(ctx, ram);
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                }
                else
                {
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                }
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(17) + 248);
                ctx->SetS32(5, 5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316U, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + 22304);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3096376UL);
                ctx->SetS32(6, 1);
                sub_0027CD58(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3096396UL);
                ctx->SetS32(5, ctx->GetS32(5) + 22328);
                sub_0027CD58(ctx, ram);
                ctx->SetU64(31, 3096404UL);
                ctx->SetS32(16, 4784128);
                sub_002800F0(ctx, ram);
                ctx->SetS32(6, 5046272);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(17) + 128);
                ctx->SetU64(31, 3096424UL);
                ctx->SetS32(6, ctx->GetS32(6) + 22344);
                sub_00280418(ctx, ram);
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            }
            bool flag17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 6553600 with 44053 ORed in gives 6597653 as register 5 for sub_002737C8.
            ctx->SetS32(5, 6553600);
            if (!flag17)
            {
                ctx->SetU64(31, 3096528UL);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3096536UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                ctx->SetS32(5, 6553600);
            }
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
            ctx->SetU64(31, 3096556UL);
            ctx->SetU64(5, ctx->GetU64(5) | 44053UL);
            sub_002737C8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            return 17;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3096576UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21832);
        sub_0047C808(ctx, ram);
        bool flag18 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reset before the test because both outcomes use it. A match clears offset
        // 328 and hands the object to sub_002F4E88.
        ctx->SetS32(4, 5046272);
        if (!flag18)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328U, ctx->GetU32(0));
            ctx->SetU64(31, 3096596UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002F4E88(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            return 17;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3096616UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21936);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // A match on 21936 clears the word at offset 332 and sets offset 348 to 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 348U, ctx->GetU32(2));
            return 16;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3096652UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        sub_0047C808(ctx, ram);
        // A match on 21856 skips both nested tests. Otherwise a match on 21968 clears offset 332,
        // a match on 21896 falls through to the final store, and no match reloads register 16 and
        // returns 17.
        bool flag19 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!flag19)
        {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(31, 3096672UL);
            ctx->SetS32(4, ctx->GetS32(4) + 21968);
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332U, ctx->GetU32(0));
                return 16;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3096700UL);
            ctx->SetS32(4, ctx->GetS32(4) + 21896);
            sub_0047C808(ctx, ram);
            bool flag20 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            if (flag20)
                return 17;
        }
        // Reached on a match with 21856 or 21896. Returning 16 makes the caller reload register 16
        // even if it was already reloaded, which yields the same value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336U, ctx->GetU32(0));
        return 16;
    }

    /// <summary>
    /// Needs register 16 to hold base 4784128. sub_003C03B0 is called with 140, its result goes to
    /// sub_00273678, and that result becomes the shared word at base+10540.
    /// </summary>
    private static unsafe void CreateSharedObject_002F3B88(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(31, 3096264UL);
        ctx->SetS32(4, 140);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 3096272UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
    }

    /// <summary>
    /// Needs register 16 as the base and the upper 16 bits of register 5 already set. ORing 8607
    /// turns 939786240 into 939794847, and register 16 is reloaded last, hence the return of 17.
    /// </summary>
    private static unsafe int PostSharedMessage_002F3B88(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
        ctx->SetU64(31, 3096292UL);
        ctx->SetU64(5, ctx->GetU64(5) | 8607UL);
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        return 17;
    }
}
