/*
 * Runs one guest routine on the register file in ctx and the guest memory in ram. It fills 16-bit
 * output slots on a 160-byte stack frame through sub_00235968 and sub_00255E60, resolves two
 * objects with sub_00255750, and checks an index against a count taken from a table's start and
 * end words. A lookup returning -1 makes register 2 = -1. A missing object or bad index also
 * stores code 51, 12 or 27, writes a flag word and makes a table-dispatched call, then returns -1.
 * Otherwise it makes indirect calls through per-object function tables and returns 0 or 1.
 * Registers 16 to 21 and 31 are saved on entry and restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated static recompiled functions.</summary>
public static partial class RecompiledFunctions
{
    // FUNC sub_0022B9C0
    public static unsafe void sub_0022B9C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the method returns before register
        // 29 is lowered, so no frame is built and none is released.
        if (RuntimeDispatcher.CheckEntry(0x0022B9C0u, ctx, ram))
            return;
        // Opens a 160-byte frame. Every save below is relative to the lowered register 29, and the
        // epilogue adds the same 160 back, so both numbers must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 2 holds -1 so its low 16 bits, 0xFFFF, can preset the output slots at sp+0,
        // sp+2 and sp+8. A slot the callee leaves untouched then reads back as -1 once
        // sign-extended.
        ctx->SetS32(2, -1);
        // Saves registers 16 to 21 as 128-bit values at sp+144 down to sp+64 and register 31 as 64
        // bits at sp+48. The interleaved moves only prepare call arguments.
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 144) & 0xFFFFFFFFu), ctx->GetVec(16));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 128) & 0xFFFFFFFFu), ctx->GetVec(17));
        // Register 16 keeps the incoming register 4 for the whole method. Its word at +180 feeds
        // both sub_00255750 calls, and its table pointer at +80 serves the failure call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 112) & 0xFFFFFFFFu), ctx->GetVec(18));
        // Register 17 keeps the incoming register 6, whose bytes and halfwords at offsets 0, 2, 4,
        // 6 and 7 supply the lookups. After the lookups it is reused for the first found object.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 96) & 0xFFFFFFFFu), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80) & 0xFFFFFFFFu), ctx->GetVec(20));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64) & 0xFFFFFFFFu), ctx->GetVec(21));
        // Register 9 points at the slot this call fills, sp+0. Later calls pass sp|2, sp|4, sp|6
        // and sp|8, so each writes a different 16-bit slot.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 48) & 0xFFFFFFFFu), ctx->GetU64(31));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 18 holds -1, the value each sub_00235968 result is compared against, until the
        // second found object replaces it.
        ctx->SetS32(18, -1);
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 2) & 0xFFFFFFFFu)));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17) + 0) & 0xFFFFFFFFu)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(29) + 8) & 0xFFFFFFFFu), (ushort)ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(29) + 0) & 0xFFFFFFFFu), (ushort)ctx->GetU32(2));
        // Register 31 gets a fixed value before every call. The caller's value was saved at sp+48
        // and is reloaded before OnReturn.
        ctx->SetU64(31, 2275864ul);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(29) + 2) & 0xFFFFFFFFu), (ushort)ctx->GetU32(2));
        sub_00235968(ctx, ram);
        // A result equal to register 18 (-1) skips all later steps with slotFound still false, so
        // the method returns -1 without storing any code.
        bool failed = ctx->GetU64(2) == ctx->GetU64(18);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        bool slotFound = false;
        if (!failed)
        {
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 6) & 0xFFFFFFFFu)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17) + 4) & 0xFFFFFFFFu)));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // The slot is sp | 2. It coincides with the sp+2 read later only while bit 1 of
            // register 29 is clear.
            ctx->SetU64(9, ctx->GetU64(29) | 2ul);
            ctx->SetU64(31, 2275900ul);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            failed = ctx->GetU64(2) == ctx->GetU64(18);
            // Set after the result test so sub_00255E60 gets sp|4 in register 6 and sp|6 in
            // register 7 as its two output pointers.
            ctx->SetU64(6, ctx->GetU64(29) | 4ul);
            if (!failed)
            {
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 7) & 0xFFFFFFFFu)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2275924ul);
                ctx->SetU64(7, ctx->GetU64(29) | 6ul);
                sub_00255E60(ctx, ram);
                // Reads both halfwords sub_00255E60 wrote and sign-extends each by shifting left
                // 16, then arithmetically right 16. For example 0xFFFE becomes -2 and 0x0005 stays
                // 5.
                ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 4) & 0xFFFFFFFFu)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 6) & 0xFFFFFFFFu)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) << 16);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) << 16);
                ctx->SetS32(5, ctx->GetS32(5) >> 16);
                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                ctx->SetU64(9, ctx->GetU64(29) | 8ul);
                ctx->SetU64(31, 2275972ul);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                // This third call writes sp+8, whose halfword later serves as the index checked
                // against the second object's count.
                sub_00235968(ctx, ram);
                failed = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetS32(2, -1);
                if (!failed)
                {
                    // The first object lookup passes the word at +180 of register 16 and the
                    // signed halfword from sp+0. A zero result leads to code 51.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 180) & 0xFFFFFFFFu)));
                    ctx->SetU64(31, 2275992ul);
                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 0) & 0xFFFFFFFFu)));
                    sub_00255750(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool firstMissing = ctx->GetU64(17) == ctx->GetU64(0);
                    // Register 4 gets 5308416 on both outcomes. On a missing path the store
                    // address is 5308416 + 4294945024 truncated to 32 bits, which is 5286144, and
                    // it receives the word 1.
                    ctx->SetS32(4, 5308416);
                    if (firstMissing)
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4294945024u) & 0xFFFFFFFFu), ctx->GetU32(2));
                        // Code 51 sits in register 3 for the halfword store at +72 and is copied
                        // to register 5. Register 2 takes register 16's table pointer for the
                        // dispatch below.
                        ctx->SetS32(3, 51);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 80) & 0xFFFFFFFFu)));
                        ctx->SetS32(5, 51);
                    }
                    else
                    {
                        // The second lookup uses the same +180 word with the sign-extended
                        // halfword from sp+2. A zero result in register 18 leads to code 12.
                        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 2) & 0xFFFFFFFFu)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 180) & 0xFFFFFFFFu)));
                        ctx->SetS32(5, ctx->GetS32(5) << 16);
                        ctx->SetU64(31, 2276052ul);
                        ctx->SetS32(5, ctx->GetS32(5) >> 16);
                        sub_00255750(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        bool secondMissing = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(4, 5308416);
                        if (secondMissing)
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4294945024u) & 0xFFFFFFFFu), ctx->GetU32(2));
                            ctx->SetS32(3, 12);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 80) & 0xFFFFFFFFu)));
                            ctx->SetS32(5, 12);
                        }
                        else
                        {
                            // Sign-extends the index from sp+8 into register 4. A negative index
                            // skips the count check, leaves register 20 zero and ends in code 27.
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 8) & 0xFFFFFFFFu)));
                            ctx->SetS32(2, ctx->GetS32(2) << 16);
                            ctx->SetS32(4, ctx->GetS32(2) >> 16);
                            bool negative = ctx->GetS64(4) < 0L;
                            ctx->SetS32(3, 954400768);
                            bool inRange = false;
                            if (!negative)
                            {
                                // The count is the byte difference between the words at +244 and
                                // +240, multiplied by 954400768 | 36409, kept to its low 32 bits,
                                // shifted right by 2 and reduced by 1. For a difference of 108,
                                // the low product is 12, the shift gives 3 and the count is 2.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 244) & 0xFFFFFFFFu)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 240) & 0xFFFFFFFFu)));
                                ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                                long product = (long)ctx->GetS32(2) * ctx->GetS32(3);
                                // LO and HI receive the sign-extended low and high halves of the
                                // 64-bit product. Only the low half is used afterward.
                                ctx->LO = (ulong)(int)product;
                                ctx->HI = (ulong)(int)(product >> 32);
                                ctx->SetS32(2, (int)product);
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                // The index passes only when it is strictly below the count. With
                                // a count of 2, indexes 0 and 1 pass and 2 fails.
                                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
                                inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(4) + 1);
                            }
                            if (inRange)
                            {
                                // The slot address is (index + 1) * 36 plus the word from +240.
                                // For example, index 1 with a base of 4096 gives 4168.
                                ctx->SetS32(2, 36);
                                long product = (long)ctx->GetS32(3) * ctx->GetS32(2);
                                ctx->LO = (ulong)(int)product;
                                ctx->HI = (ulong)(int)(product >> 32);
                                ctx->SetS32(4, (int)product);
                                ctx->SetS32(20, ctx->GetS32(4) + ctx->GetS32(5));
                            }
                            else
                            {
                                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            // slotFound needs a nonzero register 20, so an in-range index still
                            // fails if base plus offset is zero.
                            slotFound = !(ctx->GetU64(20) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (!slotFound)
                            {
                                ctx->SetS32(4, 5308416);
                                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4294945024u) & 0xFFFFFFFFu), ctx->GetU32(2));
                                // Code 27 covers a negative index, an out-of-range index and a
                                // zero slot address.
                                ctx->SetS32(3, 27);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 80) & 0xFFFFFFFFu)));
                                ctx->SetS32(5, 27);
                            }
                        }
                    }
                    // This failure tail is shared by codes 51, 12 and 27. It stores the code at
                    // +72 of register 16, then calls the function at table+60, with register 4 set
                    // to register 16 plus the signed halfword at table+56.
                    if (!slotFound)
                    {
                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(16) + 72) & 0xFFFFFFFFu), (ushort)ctx->GetU32(3));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 56) & 0xFFFFFFFFu)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 60) & 0xFFFFFFFFu)));
                        ctx->SetU64(31, 2276220ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    }
                }
            }
        }
        // Every failure returns -1 in register 2, including the three that already made the
        // failure call.
        if (!slotFound)
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            // The word from sp+20 is OR-ed with 0xFFFFFFF0 (from -65536 | 65520) and then AND-ed
            // with -16. Both sp+16 and sp+20 therefore end up holding 0xFFFFFFF0 whatever was
            // loaded.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 20) & 0xFFFFFFFFu)));
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65520ul);
            ctx->SetS32(4, -16);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 16) & 0xFFFFFFFFu), ctx->GetU32(4));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 20) & 0xFFFFFFFFu), ctx->GetU32(3));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // Calls the second object's table+20 function, with register 4 = object + the signed
            // halfword at table+16. A zero result leaves register 19 at 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 80) & 0xFFFFFFFFu)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 16) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 20) & 0xFFFFFFFFu)));
            ctx->SetU64(31, 2276284ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 954400768);
            if (!noTarget)
            {
                // Counts the returned object's entries between +240 and +244 the same way as the
                // index check. With a positive count, register 2 points at its second 36-byte
                // entry, otherwise at 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 240) & 0xFFFFFFFFu)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 244) & 0xFFFFFFFFu)));
                ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                long product = (long)ctx->GetS32(2) * ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool hasEntries = ctx->GetS64(2) > 0L;
                ctx->SetS32(2, ctx->GetS32(4) + 36);
                if (!hasEntries)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 4) & 0xFFFFFFFFu)));
                // Register 19 becomes 1 only when the signed halfword at entry+4 is 0, since an
                // unsigned compare below 1 holds only for 0.
                ctx->SetU64(19, ctx->GetU64(2) < 1UL ? 1UL : 0);
            }
            bool skipFallback = false;
            // Register 16 = sp+16, the eight bytes just set, passed as register 5 to both table
            // calls on the first object.
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            // With register 19 at 0, the first object's table+308 function runs first. A zero
            // result skips the +316 call and leaves register 21 at 0.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80) & 0xFFFFFFFFu)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetZ32(8, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 8) & 0xFFFFFFFFu)));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 304) & 0xFFFFFFFFu)));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) << 16);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 308) & 0xFFFFFFFFu)));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetU64(31, 2276392ul);
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                skipFallback = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Runs when register 19 is 1 or the +308 call returned nonzero. It calls table+316
            // with the same arguments: sp+16, 1, the second object and the sign-extended sp+8
            // index. It then records 1 in register 21.
            if (!skipFallback)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80) & 0xFFFFFFFFu)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetZ32(8, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(29) + 8) & 0xFFFFFFFFu)));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 312) & 0xFFFFFFFFu)));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) << 16);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 316) & 0xFFFFFFFFu)));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetU64(31, 2276444ul);
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(21, 1);
            }
            // Always calls the first object's table+20 function, and its result in register 19
            // drives the extra work below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80) & 0xFFFFFFFFu)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 16) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 20) & 0xFFFFFFFFu)));
            ctx->SetU64(31, 2276468ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            bool usedFallback = ctx->GetU64(21) == ctx->GetU64(2);
            // The method returns register 21: 1 when the +316 call ran, else 0.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            if (usedFallback)
            {
                bool noResult = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(29) + 32);
                // The extra work runs only when the +316 call ran and the last call returned
                // nonzero.
                if (!noResult)
                {
                    // The left/right pairs copy eight possibly unaligned bytes from +196..+203 of
                    // the second object to sp+32..+39, giving a local copy that is adjusted below.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 203u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 196u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
                    ctx->SetS32(4, ctx->GetS32(18) + 132);
                    ctx->SetS32(5, 1);
                    // Register 18 becomes the word at +224 of the second object, and register 16
                    // becomes the word at +20 of the slot in register 20.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 224) & 0xFFFFFFFFu)));
                    ctx->SetU64(31, 2276528ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 20) & 0xFFFFFFFFu)));
                    sub_00215868(ctx, ram);
                    // The float at slot+24 is converted to an integer by CvtWS and added to the
                    // copy's first word at sp+32.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 24) & 0xFFFFFFFFu)));
                    ctx->SetS32(8, -1);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 32) & 0xFFFFFFFFu)));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(10, (int)ctx->GetFpuBits(1));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 36) & 0xFFFFFFFFu)));
                    // Adds the signed halfword at offset 0 of sub_00215868's result to register
                    // 16. The next lines take the remainder of that sum + 8 divided by 8, rounded
                    // toward zero.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 0) & 0xFFFFFFFFu)));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 32) & 0xFFFFFFFFu), ctx->GetU32(7));
                    ctx->SetS32(3, ctx->GetS32(16) + 8);
                    ctx->SetU64(8, ctx->GetS64(8) < ctx->GetS64(3) ? 1UL : 0);
                    // A nonnegative value is shifted as is, a negative one after adding 7. For
                    // example, 13 gives 13 - 8 = 5, and -3 gives -3 - 0 = -3.
                    ctx->SetS32(16, ctx->GetS32(16) + 15);
                    // The float at slot+28 is converted the same way and added to the copy's
                    // second word at sp+36.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 28) & 0xFFFFFFFFu)));
                    if (ctx->GetU64(8) != 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(3));
                    }
                    ctx->SetS32(16, ctx->GetS32(16) >> 3);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(7, (int)ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 3);
                    ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(2));
                    ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(7));
                    ctx->SetU64(31, 2276632ul);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 36) & 0xFFFFFFFFu), ctx->GetU32(9));
                    // sub_00212400 gets the last call's result in register 4, the copy's address
                    // sp+32 in register 5 and the word from +224 in register 6.
                    sub_00212400(ctx, ram);
                    // Passes the remainder, sign-extended from 16 bits, to sub_00215D90 with
                    // register 4 = the last call's result + 132.
                    ctx->SetS32(6, (int)ctx->GetU32(16) << 16);
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    ctx->SetU64(31, 2276652ul);
                    ctx->SetS32(4, ctx->GetS32(19) + 132);
                    sub_00215D90(ctx, ram);
                    // Dispatches through the table of the object stored at +1520 of the last
                    // call's result, using table+56 and +60 as the failure call does.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 1520) & 0xFFFFFFFFu)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 0) & 0xFFFFFFFFu)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 56) & 0xFFFFFFFFu)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 60) & 0xFFFFFFFFu)));
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    ctx->SetU64(31, 2276676ul);
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 1520) & 0xFFFFFFFFu)));
                    ctx->SetU64(31, 2276688ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011D2B0(ctx, ram);
                    // Stores FPU register 0, as it stands after sub_0011D2B0, at +200 of that
                    // object. Register 2 is then reset to 1, since the calls overwrote it.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 200) & 0xFFFFFFFFu), ctx->GetFpuBits(0));
                    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                }
            }
        }
        // Restores registers 16 to 21 and 31, releases the 160 bytes and hands register 31 to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 144) & 0xFFFFFFFFu)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 128) & 0xFFFFFFFFu)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 112) & 0xFFFFFFFFu)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96) & 0xFFFFFFFFu)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80) & 0xFFFFFFFFu)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64) & 0xFFFFFFFFu)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48) & 0xFFFFFFFFu)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
