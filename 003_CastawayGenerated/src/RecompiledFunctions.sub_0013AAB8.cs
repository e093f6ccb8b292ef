/*
 * Walks a list of 24-byte entries owned by the object passed in register 4 and appends an 8-byte
 * record for each qualifying entry to the array whose header is passed in register 5. It returns
 * in register 2 how many records were appended. Registers live in ctx and memory in ram; register
 * 29 is the stack pointer and register 31 the return address, and adding register 0, which always
 * reads as zero, is a plain copy. A helper value comes from one of two calls, a flag and a
 * threshold come from global state, and an index, a count and a second object come from calls
 * through the first object's slot table. The indexed entry is recorded first when it lies below
 * the count, and the loop then records the other entries that pass a sub_0047CBB0 check and,
 * unless the flag is set, a threshold test and a byte comparison.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0013AAB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped entirely, leaving the
        // registers and the stack untouched.
        if (RuntimeDispatcher.CheckEntry(0x0013AAB8, ctx, ram)) return;
        // Reserves a 320-byte frame. Registers 16–23 and 30 are spilled as 128-bit values and
        // register 31 as 64 bits, and the epilogue reloads them from the same offsets, so the two
        // sets of offsets must stay in step.
        ctx->SetS32(29, (ctx->GetS32(29) + -320));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(20));
        // Register 19 keeps the second argument, the header whose words at +4 and +8 are compared
        // below, and register 20 keeps the first, the main object, because registers 4 and 5 are
        // overwritten by every call.
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(23));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetU64(31));
        // The first word of the main object decides which helper produces register 16. If that
        // word is nonzero, sub_001249A0 gets the word plus 136; if it is zero, sub_0014A050 gets
        // the object address plus 30. Both helpers get 0 in register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool condB0V0 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 23 counts the appended records and becomes the return value. It is cleared only
        // after the branch decision has already been taken from register 4.
        ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!condB0V0)
        {
            ctx->SetS32(4, (ctx->GetS32(4) + 136));
            ctx->SetU64(31, 0x0013AB04);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001249A0(ctx, ram);
            int condB2V0 = 1;
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The constant makes this jump unconditional, so only one of the two helpers runs.
            if (condB2V0 != 0) goto L0;
        }
        ctx->SetS32(4, (ctx->GetS32(20) + 30));
        ctx->SetU64(31, 0x0013AB18);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0014A050(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
    L0:
        ctx->SetS32(3, 5308416);
        // The word at stack offset 144 is a flag. It is cleared here and set to 1 only when
        // sub_0027BD20 returns a value from 0 through 5. When set, it bypasses the threshold and
        // byte tests in the loop and keeps register 30 at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, (ctx->GetU32(0)));
        ctx->SetS32(3, (ctx->GetS32(3) + 19376));
        // If the global words at offsets 76 and 72 from this base are both zero, sub_0027BD20 is
        // not called and the flag stays 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        bool condB4V0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 4915200);
        if (!condB4V0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
            bool condB5G0 = ctx->GetU64(2) == ctx->GetU64(0);
            if (condB5G0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                goto L2;
            }
        }
        ctx->SetU64(31, 0x0013AB48);
        ctx->SetS32(4, (ctx->GetS32(4) + -28696));
        sub_0027BD20(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Traced: a result of 3 falls through and stores flag 1, and a result of 0 skips the range
        // tests and also stores 1. A result of -2 jumps to L1, and 7 or 12 reach L2 after the same
        // table load, all leaving the flag at 0.
        bool condB4V1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!condB4V1)
        {
            bool condB1V1 = ctx->GetS64(3) < 0;
            ctx->SetU64(2, (ctx->GetS64(3) < 10 ? 1u : 0u));
            if (condB1V1) goto L1;
            bool condB1V2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetS64(3) < 6 ? 1u : 0u));
            if (condB1V2) goto L1;
            bool condB1V3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (!condB1V3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                goto L2;
            }
            ctx->SetS32(2, 1);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, (ctx->GetU32(2)));
    L1:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
    L2:
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
        uint t0V0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013AB88);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0V0, ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0013AB94);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001371F8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Slot 208 yields the entry count kept in register 22. Slot 384, called with register 16
        // in register 5, yields the index kept in register 21.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        uint t2V0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013ABAC);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t2V0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388u));
        uint t3V0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013ABC8);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t3V0, ctx, ram);
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The unsigned compare records the chosen index only when it lies below the count. For
        // example, index 2 with a count of 5 qualifies, while no index qualifies when the count is
        // 0.
        ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(22) ? 1u : 0u));
        bool condB5V4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        if (!condB5V4)
        {
            // Slots 96 and 440 of the second object are called, with register 5 set to the index
            // before the first of them, and then the record is built.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
            uint t4V0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013ABEC);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t4V0, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444u));
            uint t5V0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013AC00);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t5V0, ctx, ram);
            ctx->SetS32(2, 1);
            ctx->SetS32(6, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            ctx->SetS32(7, (ctx->GetS32(7) + -28272));
            ctx->SetS32(8, (ctx->GetS32(8) + -26472));
            // The 8-byte record at the stack top is assembled as word 0 at +0, halfword 0 at +4,
            // the index truncated to its low byte at +6, and 1 at +7.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)(ctx->GetU32(2)));
            ctx->SetS32(6, (ctx->GetS32(6) + -27760));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)(ctx->GetU32(21)));
            // sub_003D6A70 gets the address at stack offset 16, the value 128, and three addresses
            // built from one base with different signed offsets. sub_00412B08 then gets the same
            // stack address and 1.
            ctx->SetS32(5, 128);
            ctx->SetU64(31, 0x0013AC38);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(0)));
            sub_003D6A70(ctx, ram);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x0013AC44);
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            sub_00412B08(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetU64(3, (ctx->GetU64(5) < ctx->GetU64(3) ? 1u : 0u));
            bool condB4V2 = ctx->GetU64(3) == ctx->GetU64(0);
            // Whatever register 2 holds after sub_00412B08 replaces the record's first word. The
            // header word at +4 is the write position and the word at +8 is the limit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(2)));
            // With room left, the record is copied to the write position and the position advances
            // by 8. Otherwise sub_001413F8 gets the header, the position and the record's address.
            if (!condB4V2)
            {
                ctx->SetS32(2, (ctx->GetS32(5) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (ctx->GetU32(2)));
                // The left/right load and store pairs move all 8 record bytes through register 3
                // without requiring either address to be 8-byte aligned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                int condB10V3 = 1;
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                // The constant makes this jump unconditional, so the copy path skips the
                // sub_001413F8 call.
                if (condB10V3 != 0) goto L3;
            }
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013AC80);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001413F8(ctx, ram);
        // Either append path leaves exactly one record added, so the count starts at 1.
        L3:
            ctx->SetS32(23, 1);
        }
        // With the flag clear, register 30 becomes a threshold. The sub_0027BD20 result and a
        // global word go to sub_00251578, and a nonzero pointer it returns supplies the signed
        // halfword at +136; otherwise register 30 stays 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        bool condB4V4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!condB4V4)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 0x0013AC9C);
            ctx->SetS32(4, (ctx->GetS32(4) + -26464));
            sub_0027BD20(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013ACAC);
            // The large unsigned offset wraps modulo 2^32, so the address read is the base minus
            // 22868.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
            sub_00251578(ctx, ram);
            bool condB2V5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (condB2V5)
            {
                ctx->SetS32(30, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
            }
        }
        bool condB4V5 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Loops over indexes from 0 while they are below the count. Entries are 24 bytes each, in
        // an array whose base is the first word of the block pointed to by the main object's word
        // at +8.
        if (!condB4V5)
        {
            ctx->SetS32(3, 24);
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                // The index times 24 gives the entry's byte offset; for example, index 3 selects
                // the entry 72 bytes in. The product is also stored split into sign-extended
                // halves in the LO and HI fields.
                long mul_24_17 = (long)ctx->GetS32(17) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)mul_24_17;
                ctx->HI = (ulong)(int)(mul_24_17 >> 32);
                ctx->SetS32(3, (int)mul_24_17);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // The index already recorded before the loop is skipped here without any call.
                bool condB7V5 = ctx->GetU64(17) == ctx->GetU64(21);
                ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(3)));
                if (!condB7V5)
                {
                    ctx->SetS32(6, 4915200);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (ctx->GetS32(6) + -27720));
                    ctx->SetU64(31, 0x0013ACE8);
                    ctx->SetS32(6, 10);
                    // sub_0047CBB0 gets an address built from a base constant, the entry's first
                    // word and 10. A zero result skips the entry.
                    sub_0047CBB0(ctx, ram);
                    bool condB9V5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                    if (!condB9V5)
                    {
                        bool condB10V3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if (condB10V3)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        }
                        else
                        {
                            // Threshold test: bits 8–11 of the entry's word at +12, multiplied by
                            // 100, are compared with register 30. For example, a word of 0x0A37
                            // gives 10 and then 1000, so the entry is dropped when register 30 is
                            // below 1000.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            ctx->SetS32(3, 100);
                            ctx->SetU64(2, (ctx->GetU64(2) & 0x00000F00u));
                            ctx->SetS32(2, ((int)ctx->GetU32(2)) >>> 8);
                            long mul_100_2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)mul_100_2;
                            ctx->HI = (ulong)(int)(mul_100_2 >> 32);
                            ctx->SetS32(2, (int)mul_100_2);
                            ctx->SetU64(2, (ctx->GetS64(30) < ctx->GetS64(2) ? 1u : 0u));
                            bool condB12V5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // Register 2 is preloaded with the next index so that the skip path
                            // can jump straight to L5.
                            ctx->SetS32(2, (ctx->GetS32(17) + 1));
                            if (condB12V5)
                            {
                                goto L5;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        }
                        // Each stage an entry passes calls slots 96 and 440 of the second object
                        // with the current index in register 5. An entry that passes both stages
                        // therefore triggers this pair twice.
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                        uint t16V0 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013AD30);
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t16V0, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444u));
                        uint t16V1 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013AD44);
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t16V1, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                        bool condB11V3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        if (condB11V3)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        }
                        else
                        {
                            // Second test, also bypassed by the flag: the entry is dropped when
                            // the byte at +27 of the main object is below the same byte of the
                            // second object.
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 27u));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 27u));
                            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1u : 0u));
                            bool condB12V1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (ctx->GetS32(17) + 1));
                            if (condB12V1)
                            {
                                goto L5;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        }
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                        uint t18V0 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013AD7C);
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t18V0, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444u));
                        uint t18V1 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013AD90);
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t18V1, ctx, ram);
                        // The record is rebuilt for this index. Slot 360 of the second object then
                        // supplies its first word, whereas before the loop sub_00412B08 did.
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)(ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)(ctx->GetU32(17)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(0)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 360u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));
                        uint t19V0 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013ADB8);
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t19V0, ctx, ram);
                        // Same append as before the loop: the record is copied in place while the
                        // position is below the limit, and otherwise it is handed to sub_001413F8.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                        ctx->SetU64(3, (ctx->GetU64(5) < ctx->GetU64(3) ? 1u : 0u));
                        bool condB11V6 = ctx->GetU64(3) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(2)));
                        if (!condB11V6)
                        {
                            ctx->SetS32(2, (ctx->GetS32(5) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (ctx->GetU32(2)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                            int condB17V5 = 1;
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                            if (condB17V5 != 0) goto L4;
                        }
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0013ADF4);
                        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_001413F8(ctx, ram);
                    // Counts the record whichever append path ran.
                    L4:
                        ctx->SetS32(23, (ctx->GetS32(23) + 1));
                    }
                }
                // Normal advance to the next index. Skipped entries reach L5 with this same value
                // already in register 2.
                ctx->SetS32(2, (ctx->GetS32(17) + 1));
            // Masking keeps the index to 8 bits, 0 through 255, matching the byte stored at record
            // offset +6. The loop continues while the index is below the count.
            L5:
                ctx->SetU64(17, (ctx->GetU64(2) & 0x000000FFu));
                ctx->SetU64(3, (ctx->GetU64(17) < ctx->GetU64(22) ? 1u : 0u));
                condB4V5 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(3, 24);
            } while (condB4V5);
        }
        // When a second object exists, its slot 8 is called with 3 in register 5 before returning.
        bool condB4V6 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!condB4V6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint t20V0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013AE28);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t20V0, ctx, ram);
        }
        // Register 2 returns the number of records appended. The saved registers and return
        // address are then reloaded and the frame released before the dispatcher is told where to
        // return.
        ctx->SetU64(2, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, (ctx->GetS32(29) + 320));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
