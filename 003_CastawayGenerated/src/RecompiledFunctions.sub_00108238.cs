/*
 * Updates the object whose address arrives in a0 and stays in s0 throughout, and acts only when
 * the word at s0+164 is 3; any other value just zeroes the words at +560 and +556. While bit 1 of
 * the flags word at +1708 is clear, a number chosen from the word at +436 and related fields is
 * resolved through sub_001210E8 and sub_001C0238 into words in the 112-byte stack area. Those
 * words feed sub_003F19B0 and sub_00120F60, and the outcome is recorded at +384, +1720 and +1708
 * before bit 1 is set again. Bits 2 and 3 of +1708 then turn the float at +444 into an argument
 * for sub_00403940, and drop the +1720 value and the bit once that argument is zero. Last, floats
 * returned through the table at the object's first word are multiplied with the floats at +424 and
 * +432, the product goes to sub_003F3E30, and +560 is set to 1; every call to sub_003F19B0,
 * sub_003F3E30, sub_00403940, sub_00403C28, sub_00403DB8, sub_00403E80 or sub_00403EC8 takes the
 * pointer at +148 plus 924 in a0.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // 0x00108238
    public static void sub_00108238(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry is given 1081912, which is 0x108238, the same number that
        // appears in the method name. When it returns true the method returns at once, before sp
        // is moved or any register is saved, so nothing needs undoing on that path.
        if (RuntimeDispatcher.CheckEntry(1081912, ctx, ram))
        {
            return;
        }

        // Reserves 112 bytes below sp. Every stack slot used here lies inside this area: sp+0 to
        // sp+28 hold call results, and sp+32 to sp+96 hold saved values. The +112 in the closing
        // block must stay equal to this amount.
        ctx->SetS32(gpr.sp, ctx->GetS32(gpr.sp) + -112);
        ctx->SetS32(gpr.v1, 3);
        // s0, s1 and s2 are saved as full 128-bit values at sp+80, +64 and +48, ra at +32 and
        // float register 20 at +96, because this method overwrites every one of them; the closing
        // block reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(gpr.sp) + 80, ctx->GetVec(gpr.s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(gpr.sp) + 64, ctx->GetVec(gpr.s1));
        // Adding the zero register is a plain 64-bit copy, so s0 keeps the incoming a0 for the
        // whole method. Every field offset below, from +144 to +1720, is relative to it.
        ctx->SetU64(gpr.s0, ctx->GetU64(gpr.a0) + ctx->GetU64(gpr.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(gpr.sp) + 48, ctx->GetVec(gpr.s2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(gpr.sp) + 32, ctx->GetU64(gpr.ra));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.sp) + 96, ctx->GetFpuBits(20));
        // v1 was loaded with 3 just above, so only a word of exactly 3 at s0+164 enters the main
        // block. Any other value takes the short branch that clears +560, and then falls through
        // to the store that clears +556.
        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 164));
        if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.v1)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 560, ctx->GetU32(gpr.zero));
        }
        else
        {
            // Reads a flags word from an entry selected through the object at s0+148. The
            // structure at that pointer plus 924 holds an index at +8 and a table base at +76.
            // Entries are 208 bytes apart, and the flags sit at +56 inside an entry.
            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
            ctx->SetS32(gpr.v1, -1);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.v0) + 924);
            ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.a0) + 8));
            // An index of -1 means no entry, and that path ends with flags of zero. The comparison
            // is taken before v0 is loaded with the 208 stride, so it is unaffected by that load.
            bool cond = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.v1);
            ctx->SetS32(gpr.v0, 208);
            if (!cond)
            {
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.a0) + 76));
                // The 64-bit product is split into its low and high 32-bit halves in LO and HI,
                // and only the low half is used as a byte offset. For example, index 3 gives 3 ×
                // 208 = 624 bytes past the table base.
                long _m = (long)ctx->GetS32(gpr.a1) * (long)ctx->GetS32(gpr.v0);
                ctx->LO = (ulong)(int)_m;
                ctx->HI = (ulong)(int)(_m >> 32);
                ctx->SetS32(gpr.v0, (int)_m);
                ctx->SetS32(gpr.v0, ctx->GetS32(gpr.v0) + ctx->GetS32(gpr.v1));
                // _d is fixed at 1, so the jump to L0 is unconditional. The read on the line
                // between still runs first and leaves the entry's flags in v0. The same pattern, a
                // constant _d followed by a goto, recurs throughout this method.
                int _d = 1;
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 56));
                if (_d != 0) goto L0;
            }
            // Reached only when the index is -1, giving an empty flags value.
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
            L0: ;
            // Bit 1 (value 2) of the entry flags decides whether bit 1 of the word at s0+1708
            // survives. When the entry lacks that bit, the else branch clears it in +1708 before
            // it is tested again.
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 2UL);
            if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
            {
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
            }
            else
            {
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                // -65536 | 65533 forms the mask 0xFFFFFFFD. It clears bit 1 of the word at +1708
                // and leaves every other bit as it was.
                ctx->SetS32(gpr.v0, -65536);
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 65533UL);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) & ctx->GetU64(gpr.v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v1));
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
            }
            // With bit 1 of +1708 set, all the setup below is skipped, and v1 carries the flags
            // word straight to the bit 2 and bit 3 tests. With the bit clear, the setup runs and
            // ends by setting bit 1 and clearing bit 30.
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 2UL);
            if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
            {
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
            }
            else
            {
                // The 64-bit read at +1704 covers +1708 as its upper half in little-endian order.
                // The mask built below is 32768 << 30 = 2^45, then | 32768, then << 17, which
                // gives 2^62 + 2^32. It therefore tests bits 30 and 0 of the word at +1708 in one
                // step.
                ctx->SetU64(gpr.v0, Ps2Memory.Read64(ctx, ram, ctx->GetU32(gpr.s0) + 1704));
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.zero) | 32768UL);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) << 30);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) | 32768UL);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) << 17);
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & ctx->GetU64(gpr.v1));
                // cond1 is taken before the zero is stored to sp+16. That slot is cleared so that
                // the later test of sp+16 reads zero unless a call given its address fills it.
                bool cond1 = !(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.sp) + 16, ctx->GetU32(gpr.zero));
                // When neither bit 30 nor bit 0 of +1708 is set, the words at +1648 and +1637 and
                // a 16-bit field reached through +144 decide whether the word at +436 is
                // rewritten. A zero at +1648 or a non-zero byte at +1637 jumps straight to L2 with
                // v1 already holding the word at s0, and +436 is left untouched.
                if (!cond1)
                {
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1648));
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                        goto L2;
                    }
                    ctx->SetZ32(gpr.v0, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(gpr.s0) + 1637));
                    if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                        goto L2;
                    }
                    // A zero 16-bit field at +1508 of the object at s0+144 leads to the range
                    // check on +436 below. A non-zero field instead clears +436 if it is not
                    // already zero. cond2 is captured before v0 is reloaded with the +436 word,
                    // because both values are needed.
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                    ctx->SetZ32(gpr.v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 1508));
                    bool cond2 = !(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.zero));
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                    if (!cond2)
                    {
                        // Subtracting 1 and testing unsigned below 2 accepts only the values 1 and
                        // 2. A value of 0 becomes -1, which is a huge unsigned number, and 3
                        // becomes 2, which also fails. For 1 or 2 the word at +436 is left alone;
                        // any other value sets it to 1.
                        ctx->SetS32(gpr.v0, ctx->GetS32(gpr.v0) + -1);
                        ctx->SetU64(gpr.v0, (ulong)(ctx->GetU64(gpr.v0) < 2UL ? 1 : 0));
                        if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                        {
                            ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                            goto L2;
                        }
                        ctx->SetS32(gpr.v0, 1);
                        // The constant _d1 makes this a plain jump to L1. The store of 1 to +436
                        // on the next line runs before the jump.
                        int _d1 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 436, ctx->GetU32(gpr.v0));
                        if (_d1 != 0) goto L1;
                    }
                    if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 436, ctx->GetU32(gpr.zero));
                    }
                }
                // L1 is also where the path with bit 30 or bit 0 of +1708 set arrives. Every route
                // into L2 leaves v1 holding the word at s0.
                L1: ;
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                L2: ;
                // The word at s0 points to a table. At +528 is a signed 16-bit offset that is
                // added to s0 to form a0, and at +532 is the target handed to
                // RuntimeDispatcher.CallIndirect. The same offset-and-target shape is read later
                // at +424/+428 and +432/+436.
                ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 528));
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 532));
                uint t9 = ctx->GetU32(gpr.v0);
                // ra is loaded with a fixed value before every call in this method, and each call
                // site uses a different value. The closing block hands the restored ra to
                // RuntimeDispatcher.OnReturn.
                ctx->SetU64(gpr.ra, 1082180);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // A zero result keeps +436 as the value to dispatch on. A non-zero result compares
                // the word at +564 plus 1 with the word at +160 as signed 64-bit numbers. Once
                // that limit is reached, +436 is also cleared unless bit 30 of +1708 is set. For
                // example, 564 = 4 and 160 = 5 gives 5 < 5, which is false, so the bit 30 check
                // runs.
                if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                {
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                }
                else
                {
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 564));
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 160));
                    ctx->SetS32(gpr.v0, ctx->GetS32(gpr.v0) + 1);
                    ctx->SetU64(gpr.v0, (ulong)(ctx->GetS64(gpr.v0) < ctx->GetS64(gpr.v1) ? 1 : 0));
                    if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                    }
                    else
                    {
                        // 1073741824 is bit 30 (0x40000000). With that bit set, +436 keeps its
                        // value even after the limit is reached.
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                        ctx->SetS32(gpr.v1, 1073741824);
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & ctx->GetU64(gpr.v1));
                        if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 436, ctx->GetU32(gpr.zero));
                        }
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                    }
                }
                // s1 and s2 now hold sp and sp+4, the two slots that the sub_001C0238 calls in the
                // dispatch below receive in a2 and a3. sp+4 is cleared first, so it reads zero if
                // no call fills it.
                ctx->SetU64(gpr.s1, ctx->GetU64(gpr.sp) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.s2, ctx->GetS32(gpr.sp) + 4);
                ctx->SetS32(gpr.v0, 3);
                // The dispatch on the +436 value in v1 picks the number passed in a1 to
                // sub_001210E8. A value of 3 gives 74 or 18, and 4 gives 74 or 59. The values 1, 2
                // and 9 give 73 or 21, and any other value gives 74 or falls to the byte at +1637.
                // In each pair, the first number is chosen when bit 2 of a 16-bit field at +192 is
                // set.
                bool cond3 = !(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.sp) + 4, ctx->GetU32(gpr.zero));
                if (!cond3)
                {
                    // The same bit test is used in every case. First, the signed 16-bit value at
                    // +1376 of the object at s0+144 must be non-zero. Then the word at +1424 of
                    // that object gives a pointer whose 16-bit field at +192 is shifted right by 2
                    // and masked with 1. For example, a field of 6 gives 6 >> 2 = 1, so the bit is
                    // set; a field of 3 gives 0.
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                    ctx->SetS32(gpr.v0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 1376));
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                    }
                    else
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 1424));
                        ctx->SetZ32(gpr.v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 192));
                        ctx->SetS32(gpr.v0, (int)ctx->GetU32(gpr.v0) >>> 2);
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 1UL);
                    }
                    bool cond4 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                    ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                    if (!cond4)
                    {
                        // For the value 3 with the bit set, 74 goes to L6, which resolves it once.
                        // Without the bit, 18 goes to L5, where sub_0040D9C0 checks the result and
                        // a second lookup with 20 may replace it.
                        int _d2 = 1;
                        ctx->SetS32(gpr.a1, 74);
                        if (_d2 != 0) goto L6;
                    }
                    int _d3 = 1;
                    ctx->SetS32(gpr.a1, 18);
                    if (_d3 != 0) goto L5;
                }
                // v0 is set to 1 before the branch, so that when the value is not 4 the next
                // comparison tests for 1.
                ctx->SetS32(gpr.v0, 4);
                bool cond5 = !(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0));
                ctx->SetS32(gpr.v0, 1);
                if (!cond5)
                {
                    // This is the same bit test as for the value 3. A clear bit jumps to L4, which
                    // supplies 59.
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                    ctx->SetS32(gpr.v0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 1376));
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                    }
                    else
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 1424));
                        ctx->SetZ32(gpr.v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 192));
                        ctx->SetS32(gpr.v0, (int)ctx->GetU32(gpr.v0) >>> 2);
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 1UL);
                    }
                    bool cond6 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                    ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                    if (cond6)
                    {
                        goto L4;
                    }
                    int _d4 = 1;
                    ctx->SetS32(gpr.a1, 74);
                    if (_d4 != 0) goto L6;
                }
                // The values 1, 9 and 2 share the block below. Any other value reloads the pointer
                // at +144 and goes to L3, where the byte at +1637 picks the number.
                bool cond7 = ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0);
                ctx->SetS32(gpr.v0, 9);
                if (!cond7)
                {
                    bool cond8 = ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0);
                    ctx->SetS32(gpr.v0, 2);
                    if (!cond8 && !(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0)))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                        goto L3;
                    }
                }
                // For the values 1, 2 and 9, the number is 73 when bit 2 is set and 21 otherwise.
                // Both are resolved once, at L6, with no extra check.
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetS32(gpr.v0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 1376));
                if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                {
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                }
                else
                {
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 1424));
                    ctx->SetZ32(gpr.v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 192));
                    ctx->SetS32(gpr.v0, (int)ctx->GetU32(gpr.v0) >>> 2);
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 1UL);
                }
                bool cond9 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                if (!cond9)
                {
                    int _d5 = 1;
                    ctx->SetS32(gpr.a1, 73);
                    if (_d5 != 0) goto L6;
                }
                int _d6 = 1;
                ctx->SetS32(gpr.a1, 21);
                if (_d6 != 0) goto L6;
                // L3 is entered with v1 already holding the pointer at +144, so it starts directly
                // from the +1376 check.
                L3: ;
                ctx->SetS32(gpr.v0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 1376));
                if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                {
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                }
                else
                {
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 1424));
                    ctx->SetZ32(gpr.v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 192));
                    ctx->SetS32(gpr.v0, (int)ctx->GetU32(gpr.v0) >>> 2);
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 1UL);
                }
                bool cond10 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                if (!cond10)
                {
                    int _d7 = 1;
                    ctx->SetS32(gpr.a1, 74);
                    if (_d7 != 0) goto L6;
                }
                // A byte at +1637 equal to 5 sends 18 to L5, and a byte equal to 9 sends 59
                // through L4 and L5. Any other byte sends 20 through L7. a0 is set to s0 on each
                // of these routes before the jump.
                ctx->SetZ32(gpr.v1, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(gpr.s0) + 1637));
                ctx->SetS32(gpr.v0, 5);
                bool cond11 = ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0);
                ctx->SetS32(gpr.v0, 9);
                if (!cond11)
                {
                    bool cond12 = ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0);
                    ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                    if (cond12)
                    {
                        goto L4;
                    }
                    goto L7;
                }
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                int _d8 = 1;
                ctx->SetS32(gpr.a1, 18);
                if (_d8 != 0) goto L5;
                // L4 and L5 serve the numbers that get a second check. After a1 is resolved
                // through sub_001210E8 and sub_001C0238 into the words at sp and sp+4, the word
                // that the sp value points to is passed to sub_0040D9C0 together with a fixed
                // address.
                L4: ;
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.a1, 59);
                L5: ;
                ctx->SetU64(gpr.ra, 1082556);
                sub_001210E8(ctx, ram);
                // sub_001C0238 receives the pointer at +144, the result of sub_001210E8, and the
                // addresses sp and sp+4 in a2 and a3. The rest of the method uses the words read
                // back from those slots afterwards.
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.a2, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1082576);
                ctx->SetU64(gpr.a3, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                sub_001C0238(ctx, ram);
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s1)));
                // 5767168 + 21856 = 0x580000 + 0x5560 = 0x585560, a fixed address passed in a0.
                ctx->SetS32(gpr.a0, 5767168);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 21856);
                ctx->SetU64(gpr.ra, 1082596);
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1)));
                sub_0040D9C0(ctx, ram);
                // A non-zero result keeps the first lookup and goes to L8. A zero result repeats
                // the lookup with 20, which overwrites sp and sp+4.
                if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                {
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                    goto L8;
                }
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.a1, 20);
                // L6 and L7 run the same two calls as L5, without the extra check. L7 sets a1 to
                // 20 itself and relies on a0 having been set to s0 before the jump. Every route
                // arrives at L8 with v1 holding +436.
                L6: ;
                ctx->SetU64(gpr.ra, 1082620);
                sub_001210E8(ctx, ram);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.a2, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1082640);
                ctx->SetU64(gpr.a3, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                sub_001C0238(ctx, ram);
                int _d9 = 1;
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                if (_d9 != 0) goto L8;
                L7: ;
                ctx->SetU64(gpr.ra, 1082656);
                ctx->SetS32(gpr.a1, 20);
                sub_001210E8(ctx, ram);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.a2, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1082676);
                ctx->SetU64(gpr.a3, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                sub_001C0238(ctx, ram);
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                L8: ;
                // A second lookup fills sp+8 and sp+12 through s1 and s2. A +436 value of 0 uses
                // 75, and a value of 1 uses 76. Any other value skips the calls and stores zero at
                // sp+8, so the later test sees no result.
                ctx->SetS32(gpr.s1, ctx->GetS32(gpr.sp) + 8);
                bool cond13 = !(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.s2, ctx->GetS32(gpr.sp) + 12);
                if (!cond13)
                {
                    ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                    int _d10 = 1;
                    ctx->SetS32(gpr.a1, 75);
                    if (_d10 != 0) goto L9;
                }
                ctx->SetS32(gpr.v0, 1);
                if (!(ctx->GetU64(gpr.v1) == ctx->GetU64(gpr.v0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.sp) + 8, ctx->GetU32(gpr.zero));
                    goto L10;
                }
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.a1, 76);
                L9: ;
                ctx->SetU64(gpr.ra, 1082732);
                sub_001210E8(ctx, ram);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.a2, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1082752);
                ctx->SetU64(gpr.a3, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                sub_001C0238(ctx, ram);
                int _d11 = 1;
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                if (_d11 != 0) goto L11;
                L10: ;
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                L11: ;
                // s2 is zeroed because it later holds the result of the optional first
                // sub_003F19B0 call. If it is still zero after L13, that call was not made, and
                // the paired sub_00403940 and sub_00403DB8 calls are skipped.
                ctx->SetU64(gpr.s2, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 528));
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 532));
                // Calls the +528/+532 table entry again. A zero result builds a float argument
                // from sub_001DD450, sub_001DD520 and sub_001DD478. A non-zero result takes the
                // path that may first use the sp+8 word.
                uint target1 = ctx->GetU32(gpr.v0);
                ctx->SetU64(gpr.ra, 1082784);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                bool cond14 = !(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero));
                // a2 is loaded with the sp+8 word before the branch. It is tested only on the
                // non-zero path.
                ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 8));
                if (!cond14)
                {
                    // -1082130432 is the bit pattern 0xBF800000, the single-precision value -1.0.
                    // It is placed in float register 20 as the default argument.
                    ctx->SetS32(gpr.at, -1082130432);
                    ctx->SetFpuBits(20, ctx->GetU32(gpr.at));
                    ctx->SetU64(gpr.ra, 1082808);
                    ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                    sub_001DD450(ctx, ram);
                    // sub_001DD450, sub_001DD520 and sub_001DD478 are tried in that order with the
                    // pointer at +144, and each later call is made only while the earlier ones
                    // return zero. If any of them returns non-zero, float register 20 becomes 0.0
                    // instead of -1.0.
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetU64(gpr.ra, 1082824);
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                        sub_001DD520(ctx, ram);
                        if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                        {
                            ctx->SetU64(gpr.ra, 1082840);
                            ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                            sub_001DD478(ctx, ram);
                            bool cond15 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp)));
                            if (cond15)
                            {
                                goto L12;
                            }
                        }
                    }
                    ctx->SetFpuBits(20, ctx->GetU32(gpr.zero));
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp)));
                    L12: ;
                    // This path calls sub_003F19B0 with a1 = 2, a3 = 2 and t0 = sp+16. a2 is the
                    // word pointed to by the sp value, and F12 holds the chosen 0.0 or -1.0.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                    ctx->SetS32(gpr.a1, 2);
                    ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0)));
                    ctx->SetS32(gpr.a3, 2);
                    ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                    int _d12 = 1;
                    // _d12 is constant, so this jumps to L13 after t0 is set. s2 stays zero on
                    // this path.
                    ctx->SetS32(gpr.t0, ctx->GetS32(gpr.sp) + 16);
                    if (_d12 != 0) goto L13;
                }
                // When sp+8 holds a result, a first sub_003F19B0 call is made with a1 = 65536, a3
                // = 2 and t0 = 0. F12 is read from the fixed address 4849664 + 30884 (0x4A78A4),
                // and the call's result is kept in s2.
                bool cond16 = ctx->GetU64(gpr.a2) == ctx->GetU64(gpr.zero);
                ctx->SetS32(gpr.v0, 4849664);
                if (!cond16)
                {
                    ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 30884));
                    ctx->SetS32(gpr.a3, 2);
                    ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.a2)));
                    ctx->SetU64(gpr.t0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                    ctx->SetS32(gpr.a1, 65536);
                    ctx->SetU64(gpr.ra, 1082928);
                    ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                    sub_003F19B0(ctx, ram);
                    ctx->SetU64(gpr.s2, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                    ctx->SetS32(gpr.a1, 67108864);
                    // Updates the word at +56 of the result in s2. -327680 | 65535 gives the mask
                    // 0xFFFBFFFF, which clears bit 18, and 67108864 (0x4000000) then sets bit 26.
                    // The byte at +17 is zeroed first. The updated result and the sp+12 word then
                    // go to sub_00120F60 together with s0.
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s2) + 56));
                    ctx->SetS32(gpr.v0, -327680);
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 65535UL);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(gpr.s2) + 17, (byte)ctx->GetU32(gpr.zero));
                    ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) & ctx->GetU64(gpr.v0));
                    ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                    ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) | ctx->GetU64(gpr.a1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s2) + 56, ctx->GetU32(gpr.v1));
                    ctx->SetU64(gpr.a1, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                    ctx->SetU64(gpr.ra, 1082980);
                    ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 12));
                    sub_00120F60(ctx, ram);
                }
                // Only the non-zero path runs these lines; the zero path joins at L13. Here the
                // main sub_003F19B0 call is built from the sp word, with a1 = 2, a3 = 4, t0 =
                // sp+16 and F12 = -1.0.
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp)));
                ctx->SetS32(gpr.a1, 2);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                ctx->SetS32(gpr.a3, 4);
                ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0)));
                ctx->SetS32(gpr.t0, ctx->GetS32(gpr.sp) + 16);
                ctx->SetS32(gpr.at, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(gpr.at));
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                L13: ;
                ctx->SetU64(gpr.ra, 1083024);
                sub_003F19B0(ctx, ram);
                // The result of the main call is kept in s1. When both s2 and s1 are non-zero, the
                // two results are passed together to sub_00403940 and then to sub_00403DB8.
                bool cond17 = ctx->GetU64(gpr.s2) == ctx->GetU64(gpr.zero);
                ctx->SetU64(gpr.s1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                if (!cond17)
                {
                    bool cond18 = ctx->GetU64(gpr.s1) == ctx->GetU64(gpr.zero);
                    ctx->SetU64(gpr.a1, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                    if (!cond18)
                    {
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        // 953221120 | 46871 is 0x38D1B717, about 0.0001 as a single-precision
                        // value. It goes in F12 for sub_00403940, and F12 is 0.0 for sub_00403DB8.
                        ctx->SetS32(gpr.at, 953221120);
                        ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 46871UL);
                        ctx->SetFpuBits(12, ctx->GetU32(gpr.at));
                        ctx->SetU64(gpr.a2, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                        ctx->SetU64(gpr.ra, 1083068);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403940(ctx, ram);
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetU64(gpr.a1, ctx->GetU64(gpr.s2) + ctx->GetU64(gpr.zero));
                        ctx->SetFpuBits(12, ctx->GetU32(gpr.zero));
                        ctx->SetU64(gpr.a2, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                        ctx->SetU64(gpr.ra, 1083092);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403DB8(ctx, ram);
                    }
                }
                // Hands the main result in s1 and the sp+4 word to sub_00120F60 with s0, then
                // records the lookup. The word at sp goes to +384, bit 16 (65536) is set in +1708,
                // and +372 and +380 are cleared.
                ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 4));
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1083108);
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                sub_00120F60(ctx, ram);
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                ctx->SetS32(gpr.v1, 65536);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp)));
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 16));
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | ctx->GetU64(gpr.v1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 384, ctx->GetU32(gpr.a0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 372, ctx->GetU32(gpr.zero));
                // A zero at sp+16 means the main call left nothing there. The +1720 handling is
                // then skipped, and control goes straight to the flags update at L16.
                bool cond19 = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 380, ctx->GetU32(gpr.zero));
                if (!cond19)
                {
                    // A non-zero sp+16 value replaces the word at +1720. If +1720 already held a
                    // value, that value is first passed to sub_00403C28 and then cleared. F12
                    // comes from +380, which was just zeroed and so gives 0.0, F13 comes from the
                    // fixed address 0x4A78D0, and F14 is 0x3C23D70A, about 0.01.
                    ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                    bool cond20 = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero);
                    ctx->SetS32(gpr.v0, 4849664);
                    if (!cond20)
                    {
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 30928));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 380));
                        ctx->SetS32(gpr.at, 1008926720);
                        ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 55050UL);
                        ctx->SetFpuBits(14, ctx->GetU32(gpr.at));
                        ctx->SetU64(gpr.ra, 1083192);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403C28(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.zero));
                    }
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 16));
                    ctx->SetS32(gpr.a0, 536870912);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.v1));
                    // Bit 29 (536870912) of the new value's +56 word is copied onto the +56 word
                    // of the main result in s1. It is only set there, not cleared.
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 56));
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & ctx->GetU64(gpr.a0));
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                    }
                    else
                    {
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s1) + 56));
                        ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | ctx->GetU64(gpr.a0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s1) + 56, ctx->GetU32(gpr.v0));
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                    }
                    // Bit 30 of +1708 chooses how the new value is started. When the bit is clear,
                    // the +528/+532 table entry is called: a non-zero result sets bit 2 of +1708,
                    // and a zero result passes +1720 to sub_00403C28 with F12 = 0.0 and clears
                    // +1720. When the bit is set, sub_00403E80 is called instead.
                    ctx->SetS32(gpr.v1, 1073741824);
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & ctx->GetU64(gpr.v1));
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                    }
                    else
                    {
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                        ctx->SetU64(gpr.ra, 1083272);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403E80(ctx, ram);
                        // The float result in F0 is moved to F12 and compared with 0.0. Only a
                        // result strictly greater than zero makes the sub_00403EC8 call with s1,
                        // and this path never sets bit 2.
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(0, ctx->GetU32(gpr.zero));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                        bool cond21 = !ctx->Cop1Condition;
                        ctx->SetU64(gpr.a1, ctx->GetU64(gpr.s1) + ctx->GetU64(gpr.zero));
                        if (cond21)
                        {
                            goto L14;
                        }
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetU64(gpr.a2, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                        ctx->SetU64(gpr.ra, 1083316);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403EC8(ctx, ram);
                        int _d13 = 1;
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                        if (_d13 != 0) goto L15;
                    }
                    ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v1) + 528));
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1) + 532));
                    uint target2 = ctx->GetU32(gpr.v0);
                    ctx->SetU64(gpr.ra, 1083340);
                    ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                    {
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                    }
                    else
                    {
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetS32(gpr.v0, 4849664);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 30928));
                        ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                        ctx->SetFpuBits(12, ctx->GetU32(gpr.zero));
                        ctx->SetS32(gpr.at, 1008926720);
                        ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 55050UL);
                        ctx->SetFpuBits(14, ctx->GetU32(gpr.at));
                        ctx->SetU64(gpr.ra, 1083388);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403C28(ctx, ram);
                        int _d14 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.zero));
                        if (_d14 != 0) goto L14;
                    }
                    // Bit 2 (value 4) of +1708 is the flag that the test after the setup looks for
                    // to process +1720.
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 4UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v0));
                    L14: ;
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                    L15: ;
                    // When bit 30 of +1708 is clear and sub_001DD450 returns non-zero for the
                    // pointer at +144, the float at +444 is set to 1.0. 1065353216 is 0x3F800000,
                    // the bit pattern of 1.0.
                    ctx->SetS32(gpr.v1, 1073741824);
                    ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & ctx->GetU64(gpr.v1));
                    if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                        goto L16;
                    }
                    ctx->SetU64(gpr.ra, 1083432);
                    ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                    sub_001DD450(ctx, ram);
                    if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
                    {
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                        goto L16;
                    }
                    ctx->SetS32(gpr.at, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(gpr.at));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 444, ctx->GetFpuBits(0));
                }
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                L16: ;
                // -1073807360 | 65535 gives the mask 0xBFFFFFFF. Bit 1 is set and bit 30 is
                // cleared, so a later call that finds bit 1 still set skips the whole setup.
                ctx->SetS32(gpr.v0, -1073807360);
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 65535UL);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) | 2UL);
                ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) & ctx->GetU64(gpr.v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v1));
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
            }
            // Bit 2 of +1708 takes precedence over bit 3. With bit 2 set, +1720 is handled using
            // 1.0 minus the float at +444. With only bit 3 set, the float at +444 is used as it
            // is.
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v1) & 4UL);
            if (ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero))
            {
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v1) & 8UL);
            }
            else
            {
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                if (ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero))
                {
                    ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                    goto L21;
                }
                // F20 = 1.0 minus the float at +444, forced to 0.0 when it is below 0.0001. For
                // example, 0.25 gives 0.75, and 0.99995 gives 0.00005, which becomes 0.0. The
                // result goes in F12 to sub_00403940, with +1720 still in a1 and zero in a2.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 444));
                ctx->SetS32(gpr.at, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(gpr.at));
                ctx->SetS32(gpr.at, 953221120);
                ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 46871UL);
                ctx->SetFpuBits(2, ctx->GetU32(gpr.at));
                ctx->F[20] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[2]);
                bool cond22 = !ctx->Cop1Condition;
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                if (!cond22)
                {
                    ctx->SetFpuBits(20, ctx->GetU32(gpr.zero));
                }
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(gpr.a2, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1083576);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                sub_00403940(ctx, ram);
                // A non-zero F20 keeps +1720 and goes to L20 with it in v0. A zero F20 loads the
                // mask 0xFFFFFFFB, and L18 then clears +1720 and bit 2 of +1708.
                ctx->SetFpuBits(0, ctx->GetU32(gpr.zero));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                    goto L20;
                }
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                ctx->SetS32(gpr.v0, -65536);
                // _d15 is constant, so this jumps to L18 with the mask that clears bit 2 in v0.
                int _d15 = 1;
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 65531UL);
                if (_d15 != 0) goto L18;
            }
            // If neither bit 2 nor bit 3 is set, the jump to L19 only reloads +1720 into v0. v1 =
            // -1 serves the index comparison of the entry lookup below.
            bool cond23 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
            ctx->SetS32(gpr.v1, -1);
            if (cond23)
            {
                goto L19;
            }
            // This is the same entry lookup as at the start of the main block, but it tests bit 0
            // of the flags. With bit 0 set, the existing +1720 is used. With it clear, a new value
            // is obtained using the number 3.
            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.v0) + 924);
            ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.a0) + 8));
            bool cond24 = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.v1);
            ctx->SetS32(gpr.v0, 208);
            if (!cond24)
            {
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.a0) + 76));
                long _m2 = (long)ctx->GetS32(gpr.a1) * (long)ctx->GetS32(gpr.v0);
                ctx->LO = (ulong)(int)_m2;
                ctx->HI = (ulong)(int)(_m2 >> 32);
                ctx->SetS32(gpr.v0, (int)_m2);
                ctx->SetS32(gpr.v0, ctx->GetS32(gpr.v0) + ctx->GetS32(gpr.v1));
                int _d16 = 1;
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 56));
                if (_d16 != 0) goto L17;
            }
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
            L17: ;
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 1UL);
            if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
            {
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
            }
            else
            {
                // Resolves 3 through sub_001210E8 and sub_001C0238 into sp+20 and sp+24. It then
                // calls sub_003F19B0 with a1 = 1, a3 = 4, F12 = -1.0 and t0 = sp+28, which was
                // zeroed first. The result and the sp+24 word go to sub_00120F60.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.sp) + 28, ctx->GetU32(gpr.zero));
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1083696);
                ctx->SetS32(gpr.a1, 3);
                sub_001210E8(ctx, ram);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 144));
                ctx->SetS32(gpr.a2, ctx->GetS32(gpr.sp) + 20);
                ctx->SetS32(gpr.a3, ctx->GetS32(gpr.sp) + 24);
                ctx->SetU64(gpr.ra, 1083716);
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                sub_001C0238(ctx, ram);
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 20));
                ctx->SetS32(gpr.a1, 1);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                ctx->SetS32(gpr.a3, 4);
                ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v1)));
                ctx->SetS32(gpr.t0, ctx->GetS32(gpr.sp) + 28);
                ctx->SetS32(gpr.at, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(gpr.at));
                ctx->SetU64(gpr.ra, 1083756);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                sub_003F19B0(ctx, ram);
                ctx->SetS32(gpr.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 24));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.v0) + ctx->GetU64(gpr.zero));
                ctx->SetU64(gpr.ra, 1083772);
                ctx->SetU64(gpr.a0, ctx->GetU64(gpr.s0) + ctx->GetU64(gpr.zero));
                sub_00120F60(ctx, ram);
                // Mirrors the record-keeping after the first sub_00120F60 call. Bit 16 of +1708 is
                // set, the sp+20 word goes to +384, and +372 and +380 are cleared. A non-zero
                // sp+28 value then replaces +1720, after any previous value has been passed to
                // sub_00403C28.
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
                ctx->SetS32(gpr.v1, 65536);
                ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 20));
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 28));
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | ctx->GetU64(gpr.v1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 384, ctx->GetU32(gpr.a0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 372, ctx->GetU32(gpr.zero));
                bool cond25 = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 380, ctx->GetU32(gpr.zero));
                if (!cond25)
                {
                    ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                    bool cond26 = ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero);
                    ctx->SetS32(gpr.v0, 4849664);
                    if (!cond26)
                    {
                        ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 30928));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 380));
                        ctx->SetS32(gpr.at, 1008926720);
                        ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 55050UL);
                        ctx->SetFpuBits(14, ctx->GetU32(gpr.at));
                        ctx->SetU64(gpr.ra, 1083856);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
                        sub_00403C28(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.zero));
                    }
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 28));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.v0));
                }
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
            }
            // A zero at +1720 skips the float handling and goes to L21 with +436 in a1.
            if (ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero))
            {
                ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
                goto L21;
            }
            // Unlike the bit 2 path, the float at +444 is used as it is. A value below 0.0001
            // becomes 0.0, and the result goes to sub_00403940 in F12. A zero result then clears
            // +1720 and bit 3 of +1708, using the mask 0xFFFFFFF7 at L18.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 444));
            ctx->SetS32(gpr.at, 953221120);
            ctx->SetU64(gpr.at, ctx->GetU64(gpr.at) | 46871UL);
            ctx->SetFpuBits(0, ctx->GetU32(gpr.at));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            bool cond27 = !ctx->Cop1Condition;
            ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
            if (!cond27)
            {
                ctx->SetFpuBits(20, ctx->GetU32(gpr.zero));
            }
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(gpr.a2, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
            ctx->SetU64(gpr.ra, 1083940);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
            sub_00403940(ctx, ram);
            ctx->SetFpuBits(0, ctx->GetU32(gpr.zero));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
                goto L20;
            }
            ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1708));
            ctx->SetS32(gpr.v0, -65536);
            ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) | 65527UL);
            L18: ;
            // L18 is shared by the bit 2 and bit 3 paths, and v0 holds the mask that clears
            // whichever bit was being handled.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1720, ctx->GetU32(gpr.zero));
            ctx->SetU64(gpr.v1, ctx->GetU64(gpr.v1) & ctx->GetU64(gpr.v0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 1708, ctx->GetU32(gpr.v1));
            L19: ;
            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 1720));
            L20: ;
            // When +1720 is non-zero and bit 1 of its +56 word is set, the scale factor is
            // computed here. For +436 equal to 1 or 2, it is the +432/+436 result divided by the
            // float at +324 and multiplied by the +424/+428 result. For any other value, it is the
            // +424/+428 result alone. Otherwise the factor is computed at L21.
            bool cond28 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
            ctx->SetS32(gpr.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 436));
            if (!cond28)
            {
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 56));
                ctx->SetU64(gpr.v0, ctx->GetU64(gpr.v0) & 2UL);
                if (!(ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero)))
                {
                    ctx->SetS32(gpr.v0, ctx->GetS32(gpr.a1) + -1);
                    ctx->SetU64(gpr.v0, (ulong)(ctx->GetU64(gpr.v0) < 2UL ? 1 : 0));
                    bool cond29 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
                    // v0 is loaded with the table pointer at s0 before the branch, because both
                    // arms call through it.
                    ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                    if (!cond29)
                    {
                        ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 432));
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 436));
                        uint target3 = ctx->GetU32(gpr.v1);
                        ctx->SetU64(gpr.ra, 1084048);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                        ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                        // F0 from the +432/+436 call is saved in F20 before the +424/+428 call
                        // replaces F0.
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 424));
                        ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 428));
                        uint target4 = ctx->GetU32(gpr.v1);
                        ctx->SetU64(gpr.ra, 1084072);
                        ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 324));
                        // factor = first result / float at +324 × second result. For example, 3.0
                        // / 1.5 × 2.0 = 4.0.
                        ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
                        int _d17 = 1;
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        if (_d17 != 0) goto L24;
                    }
                    ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 424));
                    ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 428));
                    uint target5 = ctx->GetU32(gpr.v1);
                    ctx->SetU64(gpr.ra, 1084104);
                    ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                    RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                    int _d18 = 1;
                    // For other values, the factor is the +424/+428 result alone, and the float at
                    // +444 is not applied.
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    if (_d18 != 0) goto L24;
                }
            }
            // At L21 the factor depends on +436. A value of 0 divides by the float at +320, and 1
            // or 2 divide by the float at +324. Both then compute (first call result / divisor) ×
            // float at +444 × second call result. Any other value uses the +424/+428 result ×
            // float at +444, at L23.
            L21: ;
            bool cond30 = !(ctx->GetU64(gpr.a1) == ctx->GetU64(gpr.zero));
            ctx->SetS32(gpr.v0, ctx->GetS32(gpr.a1) + -1);
            if (!cond30)
            {
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                ctx->SetU64(gpr.a1, ctx->GetU64(gpr.zero) + ctx->GetU64(gpr.zero));
                ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 432));
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 436));
                uint target6 = ctx->GetU32(gpr.v1);
                ctx->SetU64(gpr.ra, 1084144);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 424));
                ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 428));
                uint target7 = ctx->GetU32(gpr.v1);
                ctx->SetU64(gpr.ra, 1084168);
                ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
                RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                int _d19 = 1;
                // The value 0 divides by the float at +320 instead of +324, and then joins the
                // common formula at L22.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 320));
                if (_d19 != 0) goto L22;
            }
            // v0 still holds +436 minus 1 from before the branch, so this is the same 1-or-2 range
            // test used earlier.
            ctx->SetU64(gpr.v0, (ulong)(ctx->GetU64(gpr.v0) < 2UL ? 1 : 0));
            bool cond31 = ctx->GetU64(gpr.v0) == ctx->GetU64(gpr.zero);
            // v0 gets the table pointer at s0 before the branch, so L23 can use it directly.
            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
            if (cond31)
            {
                goto L23;
            }
            ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 432));
            ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 436));
            uint target8 = ctx->GetU32(gpr.v1);
            ctx->SetU64(gpr.ra, 1084204);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
            RuntimeDispatcher.CallIndirect(target8, ctx, ram);
            ctx->SetS32(gpr.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0)));
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 424));
            ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 428));
            uint target9 = ctx->GetU32(gpr.v1);
            ctx->SetU64(gpr.ra, 1084228);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
            RuntimeDispatcher.CallIndirect(target9, ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 324));
            L22: ;
            // The division comes first, then the two multiplications. For example, a first result
            // of 2.0, a divisor of 4.0, a float of 0.5 at +444 and a second result of 3.0 give 2 /
            // 4 × 0.5 × 3 = 0.75.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 444));
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
            int _d20 = 1;
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            if (_d20 != 0) goto L24;
            L23: ;
            ctx->SetS32(gpr.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(gpr.v0) + 424));
            ctx->SetS32(gpr.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.v0) + 428));
            uint target10 = ctx->GetU32(gpr.v1);
            ctx->SetU64(gpr.ra, 1084272);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.s0) + ctx->GetS32(gpr.a0));
            RuntimeDispatcher.CallIndirect(target10, ctx, ram);
            // At L23 the factor is the call result × the float at +444, with no division.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 444));
            ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            L24: ;
            // At L24 the final argument is the float at +424 × the float at +432 × the factor in
            // F20. For example, 2.0 × 0.5 × 0.75 = 0.75. It goes in F12, with a1 = 131072
            // (0x20000), to sub_003F3E30.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 424));
            ctx->SetS32(gpr.a1, 131072);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 432));
            ctx->SetS32(gpr.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.s0) + 148));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            ctx->SetS32(gpr.a0, ctx->GetS32(gpr.a0) + 924);
            ctx->SetU64(gpr.ra, 1084312);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            sub_003F3E30(ctx, ram);
            ctx->SetS32(gpr.v0, 1);
            int _d21 = 1;
            // +560 is set to 1 on every path through the main block, and the jump to L25 skips the
            // clearing of +556.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 560, ctx->GetU32(gpr.v0));
            if (_d21 != 0) goto L25;
        }
        // Reached only when +164 is not 3. Together with the +560 store above, this path zeroes
        // both words.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(gpr.s0) + 556, ctx->GetU32(gpr.zero));
        L25: ;
        // Restores s0, s1, s2, ra and float register 20 from the offsets used on entry, and gives
        // back the 112 bytes. The restored ra is passed to RuntimeDispatcher.OnReturn.
        ctx->SetVec(gpr.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(gpr.sp) + 80));
        ctx->SetVec(gpr.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(gpr.sp) + 64));
        ctx->SetVec(gpr.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(gpr.sp) + 48));
        ctx->SetU64(gpr.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(gpr.sp) + 32));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(gpr.sp) + 96));
        ctx->SetS32(gpr.sp, ctx->GetS32(gpr.sp) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(gpr.ra));
    }
}
