/*
 * Claims the first free 40-byte record in a fixed table of 250 entries, or empties and reuses a
 * single fixed overflow record when none is free. It fills the record from the structure whose
 * address arrives in register 4, and gives the record a heap copy of a byte sequence. When the
 * record has no object at offset 36, it builds one. It classifies the copied sequence against
 * three fixed prefixes and attaches a resource chosen by the match, then converts packed byte
 * channels to floats and sets up the object. Counts and scaled values are written back into the
 * argument structure. The record address is returned in register 2. Register 29 serves as the
 * stack pointer, 31 as the return address and 0 as a constant zero, as in the MIPS convention.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled MIPS functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x003006B8.</summary>
    public static unsafe void sub_003006B8(CpuContext* ctx, byte* ram)
    {
        // Returns at once, before any register or memory is touched, when
        // RuntimeDispatcher.CheckEntry returns true for this address.
        if (RuntimeDispatcher.CheckEntry(0x003006B8u, ctx, ram)) return;
            // Opens a 160-byte frame; registers 16 to 19 and the return address are saved in it
            // and restored in the same slots before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-160);
            ctx->SetS32(3, unchecked((int)5373952));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(19));
            // Register 6 becomes the found flag and starts at zero; register 19 keeps the incoming
            // structure pointer for the rest of the function.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(18));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(17));
            // Register 18 holds this base until the object-building block overwrites it with a new
            // buffer pointer.
            ctx->SetS32(18, unchecked((int)5439488));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetU64(31));
            // The table starts at 5373952 + 27848 = 5401800, and register 5 walks it in 40-byte
            // steps.
            ctx->SetS32(5, ctx->GetS32(3) + (int)27848);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Stops at the first entry whose first word is zero, leaving its index in register 4
            // and register 6 set to 1. Example: if entries 0 and 1 are busy and entry 2 is free,
            // the loop ends with register 4 = 2. If all 250 are busy, it ends with register 4 =
            // 250 and register 6 still 0. Entry 250 is never read.
            while (true)
            {
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + (int)40);
                    ctx->SetS32(4, ctx->GetS32(4) + (int)1);
                }
                else
                {
                    ctx->SetS32(6, 1);
                }
                bool d = !(ctx->GetU64(6) == ctx->GetU64(0));
                // The bound test overwrites register 2, so the next entry's word is reloaded at
                // the bottom of the loop.
                ctx->SetU64(2, ctx->GetS64(4) < 250 ? 1UL : 0);
                if (d || (ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            }
            ctx->SetS32(2, (int)40);
            ctx->SetS32(3, ctx->GetS32(3) + (int)27848);
            long lo_cap_0;
            long hi_cap_0;
            // Index times 40 gives the entry offset; LO and HI receive the sign-extended low and
            // high halves of the product. With an index of at most 250 the product is at most
            // 10000, so HI is zero.
            long res_cap_0 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            lo_cap_0 = (int)res_cap_0;
            hi_cap_0 = (int)(res_cap_0 >> 32);
            ctx->LO = (ulong)lo_cap_0;
            ctx->HI = (ulong)hi_cap_0;
            ctx->SetS32(2, (int)res_cap_0);
            bool e = !(ctx->GetU64(6) == ctx->GetU64(0));
            // Slot address = 5401800 + 40 × index. When no slot is free this gives 5411800, the
            // same address the overflow path below arrives at.
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
            // No free entry: the overflow record at 5439488 − 27688 = 5411800 is emptied and
            // reused. The offset 4294939608 wraps in 32-bit addition to −27688.
            if (!e)
            {
                ctx->SetS32(2, unchecked((int)5439488));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294939608));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool f = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(2) + (int)-27688);
                // Teardown runs only when the overflow record's first word is nonzero. Its first
                // word is zeroed before the fields at 32 and 36 are handed to their release calls.
                if (!f)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)32));
                    bool g = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4294939608, ctx->GetU32(0));
                    if (!g)
                    {
                        // Calls the second of two function pointers stored at 5439488 − 26592,
                        // with the old offset-32 value as its argument. The first pointer of that
                        // pair is used further down with a size argument.
                        ctx->SetS32(3, ctx->GetS32(18) + (int)-26592);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                        uint h = ctx->GetU32(2);
                        ctx->SetU64(31, 3147608);
                        RuntimeDispatcher.CallIndirect(h, ctx, ram);
                        // The field is cleared after its release call, so a later reuse does not
                        // pass the same value again.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)32, ctx->GetU32(0));
                    }
                    // Offset 36 holds the object built further down. Its offset-56 word points to
                    // a table; the signed halfword at +8 is added to the object pointer, and the
                    // word at +12 is called with that adjusted pointer and 3 in register 5.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)36));
                    bool i = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)3);
                    if (!i)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)56));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                        uint j = ctx->GetU32(3);
                        ctx->SetU64(31, 3147644);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(j, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(0));
                    }
                }
                // Register 17 ends up pointing at the overflow record, 5411800, whichever teardown
                // steps ran.
                ctx->SetS32(17, ctx->GetS32(17) + (int)-27688);
            }
            ctx->SetS32(2, (int)1);
            // Writing 1 to the first word marks the record as taken; this is the word the scan
            // loop tests for zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            // Copies words from the argument structure into the record: argument +4..+20 to record
            // +8..+24, +44 to +4, and +72 to +28. The FPU registers carry only raw bits here.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)12, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)16, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)20, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)24, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)44));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)72));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)28, ctx->GetFpuBits(0));
            // When the argument's pointer at +84 is null, register 5 stays zero and the else
            // branch below supplies a source instead.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)84));
            bool k = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!k)
            {
                ctx->SetU64(31, 3147736);
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            bool l = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4294940704));
            if (!l)
            {
                // Calls the first function pointer of the pair with the length result plus one.
                // The returned pointer goes to record +32 and becomes the destination of
                // sub_0047C954, with the source in register 5.
                uint m = ctx->GetU32(2);
                ctx->SetU64(31, 3147756);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + 1));
                RuntimeDispatcher.CallIndirect(m, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)32, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3147772);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)84));
                sub_0047C954(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)36));
            }
            else
            {
                // Builds a two-byte source on the stack from the two signed bytes at 5046272 +
                // 28056. It then measures that source with sub_0047CA6C and copies it, in the same
                // way as the non-null path.
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(7, ctx->GetS32(2) + (int)28056);
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + (uint)1));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)1, (byte)(ctx->GetU32(5)));
                ctx->SetU64(31, 3147812);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4294940704));
                uint o = ctx->GetU32(3);
                ctx->SetU64(31, 3147824);
                ctx->SetS32(4, (int)(ctx->GetS32(2) + 1));
                RuntimeDispatcher.CallIndirect(o, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3147840);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)32, ctx->GetU32(2));
                sub_0047C954(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)36));
            }
            // Register 2 is set to the record address as the return value before the test, so a
            // record that already has an object skips straight to the epilogue.
            bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!p)
            {
                ctx->SetU64(31, 3147860);
                // The result of sub_003BD250 is passed with 8192 and 0 to sub_003BFB58. The buffer
                // it returns is kept in register 18 and given a zero first halfword.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)8192);
                ctx->SetU64(31, 3147876);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)5046272));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + (int)28064);
                ctx->SetS32(6, (int)3);
                ctx->SetU64(31, 3147904);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                // Compares the copied bytes in record +32 against the bytes at 5046272 + 28064
                // with a count of 3. A zero result takes the sub_002751F8 branch.
                sub_0047CBB0(ctx, ram);
                bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)5046272));
                if (!q)
                {
                    ctx->SetU64(31, 3147920);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                    sub_002751F8(ctx, ram);
                    // Only a nonzero result from sub_002751F8 is passed, with the buffer in
                    // register 18, to sub_003DFCA0, followed by sub_002753B8 on the buffer.
                    bool r = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!r)
                    {
                        ctx->SetU64(31, 3147936);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                        ctx->SetU64(31, 3147944);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_002753B8(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                    ctx->SetS32(4, ctx->GetS32(4) + (int)28072);
                    ctx->SetU64(31, 3147968);
                    ctx->SetS32(6, (int)7);
                    // Second check: a count of 7 against the bytes at 5046272 + 28072. A zero
                    // result skips the first 7 bytes of the copy and passes the rest to
                    // sub_0027BD60.
                    sub_0047CBB0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, unchecked((int)5046272));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                        ctx->SetS32(4, ctx->GetS32(4) + (int)28080);
                        ctx->SetU64(31, 3148024);
                        ctx->SetS32(6, (int)7);
                        sub_0047CBB0(ctx, ram);
                        // Third check, against 5046272 + 28080, also with count 7. A nonzero
                        // result falls into the generic path, which needs a non-null copy pointer.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 3148152);
                                sub_0047CA6C(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                                // Passes the copy, its length plus one, and the buffer in register
                                // 18 to sub_003444A8.
                                ctx->SetS32(5, ctx->GetS32(2) + 1);
                                ctx->SetU64(31, 3148168);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_003444A8(ctx, ram);
                                ctx->SetU64(31, 3148176);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_002753B8(ctx, ram);
                            }
                        }
                        else
                        {
                            // The word at 4784128 + 10552 is created once, by sub_0027B8D8 on a
                            // 16-byte result of sub_003C03B0, and reused on later calls.
                            ctx->SetS32(16, unchecked((int)4784128));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10552));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                            }
                            else
                            {
                                ctx->SetU64(31, 3148056);
                                ctx->SetS32(4, (int)16);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, 3148064);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_0027B8D8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)10552, ctx->GetU32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10552));
                            // Skips the same 7 bytes that the count-7 comparison covered and
                            // passes that pointer in both registers 5 and 6.
                            ctx->SetS32(5, ctx->GetS32(5) + (int)7);
                            ctx->SetU64(31, 3148088);
                            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                            sub_0027BBB8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool u = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            // Only a nonzero result from sub_0027BBB8 is used. It goes to
                            // sub_003DFCA0 with the buffer and then to sub_003C02F0 with the
                            // result of sub_003BF960.
                            if (!u)
                            {
                                ctx->SetU64(31, 3148108);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003DFCA0(ctx, ram);
                                ctx->SetU64(31, 3148116);
                                sub_003BF960(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 3148128);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003C02F0(ctx, ram);
                            }
                        }
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                        ctx->SetU64(31, 3147988);
                        ctx->SetS32(4, ctx->GetS32(4) + (int)7);
                        sub_0027BD60(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 3148000);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                // Splits the record's +4 word into bytes 16–23, 8–15 and 0–7 and ignores bits
                // 24–31. Each byte is converted to float and multiplied by a fixed constant.
                // Example: 0x11223344 gives 34, 51 and 68 times the constant at stack +16, +20 and
                // +24.
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 16));
                ctx->SetU64(3, ctx->GetU64(2) & 255);
                bool w = ctx->GetS64(3) < 0;
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!w)
                {
                    ctx->SetFpuBits(1, ctx->GetU32(3));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                }
                // The multiplier's bit pattern is built from an upper half plus an ORed low 16
                // bits, then moved unchanged into FPU register 0.
                ctx->SetS32(1, unchecked((int)998244352));
                ctx->SetU64(1, ctx->GetU64(1) | 32897);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 8));
                ctx->SetU64(3, ctx->GetU64(2) & 255);
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                bool x = ctx->GetS64(3) < 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetFpuBits(0));
                if (!x)
                {
                    ctx->SetFpuBits(1, ctx->GetU32(3));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                }
                ctx->SetS32(1, unchecked((int)998244352));
                ctx->SetU64(1, ctx->GetU64(1) | 32897);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(3, ctx->GetU64(4) & 255);
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                bool y = ctx->GetS64(3) < 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetFpuBits(0));
                if (!y)
                {
                    ctx->SetFpuBits(2, ctx->GetU32(3));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(4) & 1);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(2, ctx->GetU32(2));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
                }
                ctx->SetS32(1, unchecked((int)998244352));
                ctx->SetU64(1, ctx->GetU64(1) | 32897);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Register 4 is loaded early with 60, the argument for the sub_003C03B0 call
                // below, whose result becomes the new object in register 16.
                ctx->SetS32(4, (int)60);
                ctx->SetS32(1, unchecked((int)1065353216));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                // A fixed bit pattern goes into the fourth stack slot, completing a four-float
                // group at stack +16. Record +8/+12 and +16/+20 are then staged as float pairs at
                // stack +32 and +48.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetFpuBits(1));
                ctx->SetU64(31, 3148468);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetFpuBits(0));
                sub_003C03B0(ctx, ram);
                ctx->SetS32(1, unchecked((int)1056964608));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, unchecked((int)5046272));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + (int)-6752);
                // Two equal float constants at stack +64/+68 are copied as one 8-byte value to
                // object +4..+11. The left/right load and store pairs make an unaligned 8-byte
                // move. The same stack slots are then zeroed and copied to object +44..+51.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetFpuBits(0));
                // Object +56 gets the table address 5046272 − 6752; this is the table the overflow
                // teardown reads its +8 offset and +12 function from.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)56, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 11);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 51);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 44);
                ctx->SetU64(31, 3148552);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)16);
                ctx->SetS32(6, (int)16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3148576);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // The result of sub_003BFC60, called with 16, 16, 0 and 0, is stored at object
                // +12, and object +36 is cleared.
                sub_003BFC60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)12, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(29) + (int)32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Arguments to sub_003045D8: the object, stack +32, stack +48, stack +16, record
                // +24 in register 8, the buffer in register 9, and record +28 as the float in FPU
                // register 12.
                ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + (int)48);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
                ctx->SetS32(7, ctx->GetS32(29) + (int)16);
                ctx->SetU64(31, 3148616);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)24));
                sub_003045D8(ctx, ram);
                ctx->SetU64(31, 3148624);
                // Register 16 is saved by callees under the convention this function itself
                // follows, so it still holds the object when stored into record +36.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)36, ctx->GetU32(16));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3148636);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // Counts the nodes of the chain that starts at the object's first word. Example:
                // object→A→B→0 gives 2; an empty first word gives 0. The count is written to
                // argument +28.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool z = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!z)
                {
                    bool aa;
                    do
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        aa = !(ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + (int)1);
                    } while (aa);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)28, ctx->GetU32(2));
                // Object +44 and +48 are each multiplied by their own fixed constant, built like
                // the earlier multiplier. The results are written to argument +64 and +68.
                ctx->SetS32(1, unchecked((int)986447872));
                ctx->SetU64(1, ctx->GetU64(1) | 52429);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)36));
                ctx->SetS32(1, unchecked((int)991035392));
                ctx->SetU64(1, ctx->GetU64(1) | 18725);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)44));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)64, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)36));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)48));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)68, ctx->GetFpuBits(0));
                // Register 2 is reloaded with the record address, since the scaling code above
                // used it as scratch.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            // Restores registers 16–19 as full 128-bit values and the return address from the
            // frame, then releases its 160 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)80));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)160));
            // Hands the restored return address to RuntimeDispatcher.OnReturn in place of a jump
            // through register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
