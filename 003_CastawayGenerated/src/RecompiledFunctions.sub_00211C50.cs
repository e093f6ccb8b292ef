/*
 * Runs a routine on an emulated CPU context and RAM, taking its arguments in registers 4 to 6 and
 * returning its result in register 2. It first tests the object in register 4 through a helper and
 * an indirect call. It then tries nine positions, each formed by adding a pair of table offsets to
 * two coordinates. For each position that passes a bounds check, it looks up a chain of candidates
 * and puts each candidate through flag, kind and range tests. The first match writes a status
 * code, and for one exit also the candidate, to words at 4784128+10276 and +10280, and returns 0.
 * Otherwise it returns 1. All state passes through the context registers and a 224-byte stack
 * frame, so every helper must be entered with its argument registers set exactly as shown.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the first argument pointer in register 4, a second pointer in register 5 and a word in
    /// register 6, and leaves 0 or 1 in register 2. Every register that must survive the call is
    /// saved on entry and restored before OnReturn.
    /// </summary>
    public static unsafe void sub_00211C50(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address (2169936 is hex 211C50). When it returns
        // true the body is skipped, so this method touches neither the frame nor any register.
        if (RuntimeDispatcher.CheckEntry(2169936U, ctx, ram)) return;
        // Register 29 serves as the stack pointer. Reserving 224 bytes puts every frame offset
        // used below, from 0 up to 208, inside this frame. The release at the end must match this
        // amount.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // interleaved with copying the arguments. They are reloaded from the same offsets before
        // returning, so any further callee-saved register used here needs its own slot.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy. Register 19 keeps the first
        // argument and register 17 the second, because every call below overwrites the argument
        // registers.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address that follows the call in the
        // routine. The same pattern repeats before every helper and indirect call below.
        ctx->SetU64(31, 2169996UL);
        // The third argument is kept at sp+32. Its low byte later becomes the third key byte, and
        // the whole word is passed to the final helper after the scan.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU32(6));
        // sub_00254090 receives the three arguments unchanged. A zero result in register 2 leads
        // straight to the scan; a nonzero one first runs the object's own flag test.
        sub_00254090(ctx, ram);
        bool finished = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Register 3 must hold the word at the second argument on entry to the scan, where an
            // arithmetic shift turns it into the first coordinate.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // This is an indirect call. The table pointer at object+80 supplies a signed 16-bit
            // adjustment at +16 and a function address at +20, and the adjustment is added to the
            // object pointer to form the first argument. The same +16/+20 pair is used again later
            // for candidates and for the object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            uint fn_255C80 = ctx->GetU32(2);
            ctx->SetU64(31, 2170024UL);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fn_255C80, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero halfword at +1376 of the returned record makes the test result 0 without
            // reading anything else.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376U));
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424U));
                // Otherwise the result is bit 2 of the unsigned halfword at +192. For example, 4
                // shifted right by 2 and masked with 1 gives 1, while 3 gives 0.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192U));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            }
            // A set bit ends the routine with 1 in register 2 and nothing written. A clear bit
            // reloads the word at the second argument and falls into the scan.
            bool cond_skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (cond_skip) finished = true;
            else ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        if (!finished)
        {
            // storeStatus and storeTarget record which exit the scan took. Together with finished,
            // they are checked after each candidate to leave both loops, and afterwards to pick
            // what gets written.
            bool storeStatus = false;
            bool storeTarget = false;
            // Register 16 holds the object plus 132 and is passed to sub_00215868 with the
            // selectors 8, 63 and 42 to reach flag halfwords. Register 20 keeps a copy, because
            // register 16 is later repointed at each candidate.
            ctx->SetS32(16, ctx->GetS32(19) + 132);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            ctx->SetS32(2, 5308416);
            // An arithmetic shift by 4 divides by 16, rounding toward negative infinity: 37 gives
            // 2 and -1 gives -1. The results stored at sp+36 and sp+40 are the base coordinates
            // for all nine offsets.
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            ctx->SetS32(5, 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(4) >> 4);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetU32(4));
            // Adding 4294944388 to a 32-bit address wraps around, so this reads the word 22908
            // bytes below 5308416, and the next read is 22880 bytes below it. The first word goes
            // to sp+44 for sub_00255790. The second stays in register 30 as the record whose words
            // at +16 and +20 bound the coordinates.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388U));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416U));
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44U, ctx->GetU32(3));
            ctx->SetU64(31, 2170132UL);
            // Register 21 is the offset index and starts at 0. The outer loop runs while it is
            // below 9, so it visits 0 to 8, and index 8 alone unlocks the extra candidate checks.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 63);
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
            ctx->SetU64(31, 2170156UL);
            // Bit 2 of the object's selector-8 halfword stays in register 23 for the whole scan.
            // It decides whether candidates of the non-2 kind can go straight to the range test.
            ctx->SetU64(23, ctx->GetU64(3) & 1UL);
            sub_00215868(ctx, ram);
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The frame base is passed as the third argument. The four words at sp+0 to sp+12 are
            // the ones the final range comparison reads.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // The object's signed selector-63 halfword is saved at sp+48, to be ANDed with each
            // candidate's halfword on index 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80U));
            // A second indirect call, using the table's +368 adjustment and +372 address, with the
            // second argument as the second parameter.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372U));
            uint fn_255B70 = ctx->GetU32(3);
            ctx->SetU64(31, 2170192UL);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fn_255B70, ctx, ram);
            ctx->SetS32(2, 4784128);
            bool cond_loop;
            do
            {
                // Index times 4 selects the word at the same position in two tables based at
                // 4784128+10184 and 4784128+10224. Those words are added to the coordinates saved
                // at sp+36 and sp+40.
                ctx->SetS32(4, (int)ctx->GetU32(21) << 2);
                ctx->SetS32(3, ctx->GetS32(2) + 10184);
                ctx->SetS32(5, 4784128);
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(5) + 10224);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36U));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
                // Each coordinate is stored as a byte. Shifting left by 24 and then arithmetically
                // right by 24 sign-extends the low byte, and if that differs from the full sum the
                // byte is set to 0. For example, a sum of 200 yields -56 and is stored as 0, while
                // a sum of 5 is kept.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16U, (byte)ctx->GetU32(5));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(5) << 24);
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                bool cond_9253F6 = ctx->GetU64(2) == ctx->GetU64(5);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17U, (byte)ctx->GetU32(3));
                if (!cond_9253F6) Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16U, (byte)ctx->GetU32(0));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17U));
                // The same sign check applies to the second coordinate byte at sp+17.
                if (!(ctx->GetU64(2) == ctx->GetU64(3))) Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17U, (byte)ctx->GetU32(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16U));
                bool cond_92542F = ctx->GetS64(3) <= 0L;
                // The third byte is the low byte of the saved third argument. The bytes at sp+16
                // to sp+18 together form the key whose address is passed to sub_00255790.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18U, (byte)ctx->GetU32(5));
                // Register 2 ends at 0 only if both bytes are positive and each is below its bound
                // from register 30 minus 1. Every other case sets 1 and skips this offset. With a
                // bound of 10, a coordinate must be 1 to 8, and a byte zeroed by overflow always
                // fails.
                if (!cond_92542F)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16U));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    bool cond_92546F = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17U));
                    if (!cond_92546F)
                    {
                        bool cond_925496 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(2, 1);
                        if (!cond_925496)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                            bool cond_9254C4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!cond_9254C4) ctx->SetS32(2, 1);
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                    }
                }
                else
                {
                    ctx->SetS32(2, 1);
                }
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // A rejected offset just advances the index.
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                else
                {
                    // sub_00255790 takes the word at sp+44 and the address of the three-byte key.
                    // Its result becomes the second argument of sub_00255750, with the word at
                    // object+180 as the first, and that call yields the first candidate or 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44U));
                    ctx->SetU64(31, 2170372UL);
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    sub_00255790(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180U));
                    ctx->SetU64(31, 2170384UL);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00255750(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        // With no candidate at this offset, the index advances.
                        ctx->SetS32(21, ctx->GetS32(21) + 1);
                    }
                    else
                    {
                        // Register 22 holds the base 4784128 for the code write on the index-8
                        // path.
                        ctx->SetS32(22, 4784128);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80U));
                        // Walks the candidate chain, with register 18 as the current candidate.
                        // Every path that continues leaves it in register 4, so sub_00253678
                        // receives it with 0 as the second argument and returns the next candidate
                        // or 0.
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 320U));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 324U));
                            uint fn_256AB0 = ctx->GetU32(2);
                            ctx->SetU64(31, 2170428UL);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            // An indirect call through the object's table at +320/+324, with the
                            // candidate as the second argument. A nonzero result rejects the
                            // candidate without any other test.
                            RuntimeDispatcher.CallIndirect(fn_256AB0, ctx, ram);
                            bool cond_925600 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!cond_925600)
                            {
                                bool testOverlap = false;
                                bool nextCandidate = false;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232U));
                                ctx->SetS32(4, 2);
                                // The signed halfword at +18 of the record at +232 is compared
                                // with 2 for the object and, when the object's is not 2, for the
                                // candidate too. Each of the three combinations leads to the next
                                // candidate, the range test or a stored code.
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18U));
                                if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232U));
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18U));
                                    bool cond_925732 = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    // Register 16 is repointed to candidate+132, so selector calls
                                    // through register 16 now read the candidate's flags, while
                                    // register 20 still reads the object's.
                                    ctx->SetS32(16, ctx->GetS32(18) + 132);
                                    if (!cond_925732)
                                    {
                                        // When the candidate has kind 2 and the object does not,
                                        // the candidate gets the same indirect +16/+20 call and
                                        // +1376/+192 test that the object got at entry. A set
                                        // result skips it.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80U));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                                        uint fn_255C80_2 = ctx->GetU32(2);
                                        ctx->SetU64(31, 2170616UL);
                                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(fn_255C80_2, ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376U));
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        else
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424U));
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192U));
                                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                                            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                                        }
                                        bool cond_925786 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (cond_925786)
                                        {
                                            nextCandidate = true;
                                        }
                                        else
                                        {
                                            // Next, the object's selector-8 halfword is fetched
                                            // again through register 20. If its bit 2 is set, the
                                            // result is bit 1 inverted; otherwise it is bit 4. For
                                            // example, 4 gives 1, 6 gives 0 and 16 gives 1.
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2170668UL);
                                            ctx->SetS32(5, 8);
                                            sub_00215868(ctx, ram);
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                                            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                                            bool cond_925820 = ctx->GetU64(3) == ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            if (!cond_925820)
                                            {
                                                ctx->SetU64(31, 2170696UL);
                                                ctx->SetS32(5, 8);
                                                sub_00215868(ctx, ram);
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                                                ctx->SetU64(3, ctx->GetU64(3) ^ 1UL);
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 2170720UL);
                                                ctx->SetS32(5, 8);
                                                sub_00215868(ctx, ram);
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 4);
                                            }
                                            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                                            bool cond_925878 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            // A set result skips the candidate. A clear one loads
                                            // the candidate's signed halfword at +192 as the third
                                            // argument for the range test.
                                            if (cond_925878)
                                            {
                                                nextCandidate = true;
                                            }
                                            else
                                            {
                                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192U));
                                                testOverlap = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When neither has kind 2, bit 2 of the candidate's
                                        // selector-8 halfword goes to register 17, which from here
                                        // on no longer holds the second argument.
                                        ctx->SetS32(5, 8);
                                        ctx->SetU64(31, 2170760UL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00215868(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                                        bool cond_92593C = !(ctx->GetU64(23) == ctx->GetU64(0));
                                        ctx->SetU64(17, ctx->GetU64(3) & 1UL);
                                        // If both the object's bit in register 23 and the
                                        // candidate's bit are clear, the candidate goes to the
                                        // range test. Otherwise only index 8 examines it further,
                                        // and any other index moves on to the next candidate.
                                        if (!cond_92593C && ctx->GetU64(17) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192U));
                                            testOverlap = true;
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, 8);
                                            bool cond_925966 = !(ctx->GetU64(21) == ctx->GetU64(2));
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            if (cond_925966)
                                            {
                                                nextCandidate = true;
                                            }
                                            else
                                            {
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                ctx->SetU64(31, 2170808UL);
                                                ctx->SetS32(5, 63);
                                                sub_00215868(ctx, ram);
                                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U));
                                                // On index 8, the candidate's selector-63 halfword
                                                // is ANDed with the object's value saved at sp+48.
                                                // Bit 0 of the shared bits stores status 11 and ends
                                                // the scan.
                                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(2, 11);
                                                    storeStatus = true;
                                                }
                                                else
                                                {
                                                    bool storeCode = false;
                                                    bool cond_925A10 = ctx->GetU64(23) == ctx->GetU64(0);
                                                    // Bit 1 of the shared bits is kept in register 2.
                                                    // When the two flag bits are not both set, a nonzero
                                                    // value here writes code 11 through storeCode.
                                                    ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                                                    if (!cond_925A10 && !(ctx->GetU64(17) == ctx->GetU64(0)))
                                                    {
                                                        ctx->SetU64(31, 2170856UL);
                                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                        // When both flag bits are set, sub_00253D00 is
                                                        // called for the object and then for the candidate.
                                                        // Different results, or a zero result for the
                                                        // object, move on to the next candidate.
                                                        sub_00253D00(ctx, ram);
                                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 2170868UL);
                                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                        sub_00253D00(ctx, ram);
                                                        bool cond_925A94 = !(ctx->GetU64(16) == ctx->GetU64(2));
                                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                        if (cond_925A94 || ctx->GetU64(16) == ctx->GetU64(0))
                                                        {
                                                            nextCandidate = true;
                                                        }
                                                        else
                                                        {
                                                            ctx->SetU64(31, 2170892UL);
                                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                            sub_00245708(ctx, ram);
                                                            // Each sub_00245708 result is compared with 5 by
                                                            // XOR. Code 22 is written if the object's result is
                                                            // 5, or if neither result is 5. Only an object
                                                            // result other than 5 with a candidate result of 5
                                                            // continues the walk without a code.
                                                            ctx->SetU64(2, ctx->GetU64(2) ^ 5UL);
                                                            bool cond_925AE0 = ctx->GetU64(2) == ctx->GetU64(0);
                                                            ctx->SetS32(3, 22);
                                                            if (cond_925AE0)
                                                            {
                                                                storeCode = true;
                                                            }
                                                            else
                                                            {
                                                                ctx->SetU64(31, 2170912UL);
                                                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                                sub_00245708(ctx, ram);
                                                                ctx->SetU64(2, ctx->GetU64(2) ^ 5UL);
                                                                bool cond_925B2C = ctx->GetU64(2) == ctx->GetU64(0);
                                                                ctx->SetS32(3, 22);
                                                                if (!cond_925B2C) storeCode = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bool cond_925B44 = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(3, 11);
                                                        if (!cond_925B44) storeCode = true;
                                                    }
                                                    if (storeCode)
                                                    {
                                                        // The code goes to 4784128+10276 through register
                                                        // 22, and register 2 becomes 0 as the result.
                                                        // finished then leaves both loops and skips the
                                                        // later writes.
                                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 10276U, ctx->GetU32(3));
                                                        finished = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When the object has kind 2, the candidate's selector-8
                                    // halfword goes through the same bit 2 choice between inverted
                                    // bit 1 and bit 4. A set result skips the candidate.
                                    ctx->SetS32(16, ctx->GetS32(18) + 132);
                                    ctx->SetS32(5, 8);
                                    ctx->SetU64(31, 2170472UL);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00215868(ctx, ram);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                                    ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                                    bool cond_925710 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!cond_925710)
                                    {
                                        ctx->SetU64(31, 2170500UL);
                                        ctx->SetS32(5, 8);
                                        sub_00215868(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                                        ctx->SetU64(3, ctx->GetU64(3) ^ 1UL);
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 2170524UL);
                                        ctx->SetS32(5, 8);
                                        sub_00215868(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 4);
                                    }
                                    ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        nextCandidate = true;
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80U));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                                        uint fn_255C80_1 = ctx->GetU32(2);
                                        ctx->SetU64(31, 2170564UL);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(fn_255C80_1, ctx, ram);
                                        // The object's indirect +16/+20 call returns a record
                                        // whose word at +1504 is compared with the candidate
                                        // pointer. A candidate equal to that word is skipped.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1504U));
                                        bool cond_9256C8 = ctx->GetU64(3) == ctx->GetU64(18);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (cond_9256C8)
                                        {
                                            nextCandidate = true;
                                        }
                                        else
                                        {
                                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192U));
                                            testOverlap = true;
                                        }
                                    }
                                }
                                if (testOverlap)
                                {
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetS32(5, 5);
                                    ctx->SetU64(31, 2170968UL);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    // sub_00253FD8 is called with the object, 5, the candidate's
                                    // halfword at +192 and 0, and a nonzero result skips the
                                    // candidate.
                                    sub_00253FD8(ctx, ram);
                                    bool cond_925B88 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    if (cond_925B88)
                                    {
                                        nextCandidate = true;
                                    }
                                    else
                                    {
                                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192U));
                                        ctx->SetS32(5, 5);
                                        ctx->SetU64(31, 2170992UL);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        // The second call swaps the roles: candidate, 5, the
                                        // object's halfword at +192 and 0. Again, a nonzero result
                                        // skips the candidate.
                                        sub_00253FD8(ctx, ram);
                                        bool cond_925BCC = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (cond_925BCC)
                                        {
                                            nextCandidate = true;
                                        }
                                        else
                                        {
                                            ctx->SetS32(4, ctx->GetS32(18) + 208);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                            // Four strict signed comparisons between the
                                            // candidate's words at +208 to +220 and the frame
                                            // words at sp+0 to sp+12: candidate+216 < sp+0, sp+8 <
                                            // candidate+208, candidate+220 < sp+4 and sp+12 <
                                            // candidate+212. All four must hold.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                            bool cond_925C0C = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                            bool inside = false;
                                            if (!cond_925C0C)
                                            {
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208U));
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                                    bool cond_outside = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
                                                    if (!cond_outside)
                                                    {
                                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
                                                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                                        inside = true;
                                                    }
                                                }
                                            }
                                            // A failure in any of the first three comparisons
                                            // forces register 2 to 0. The fourth comparison leaves
                                            // its own result there.
                                            if (!inside) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            bool cond_925C2C = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            // Register 2 is loaded with 4784128 because the target
                                            // write uses it as the address base.
                                            ctx->SetS32(2, 4784128);
                                            if (cond_925C2C) storeTarget = true;
                                        }
                                    }
                                }
                                // A stored code, status or target leaves the candidate walk here
                                // and leaves the offset loop at the matching check below.
                                if (finished || storeStatus || storeTarget) break;
                                if (!nextCandidate) ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            }
                            ctx->SetU64(31, 2171092UL);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00253678(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            // When the chain ends with no match, the walk stops and the offset
                            // index advances.
                            if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80U));
                        }
                        if (finished || storeStatus || storeTarget) break;
                        ctx->SetS32(21, ctx->GetS32(21) + 1);
                    }
                }
                // The loop repeats while the index is below 9. Register 2 is reset to 4784128
                // because the next pass reads the first offset table through it.
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 9L ? 1 : 0));
                cond_loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4784128);
            } while (cond_loop);
            // All nine offsets have been examined without a match. Bit 10 (mask 1024) of the
            // object's selector-42 halfword makes the routine return 1 at once.
            if (!finished && !storeStatus && !storeTarget)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2171132UL);
                ctx->SetS32(5, 42);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(3) & 1024UL);
                bool cond_925D1C = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!cond_925D1C)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
                    ctx->SetU64(31, 2171160UL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Otherwise sub_001C3908 is called with the frame base and the saved third
                    // argument. A zero result returns 1, and a nonzero one stores status 7.
                    sub_001C3908(ctx, ram);
                    bool cond_925D6C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 7);
                    if (cond_925D6C) ctx->SetS32(2, 1);
                    else storeStatus = true;
                }
            }
            // Status exits write register 2, which holds 11 or 7, to 4784128+10276 and return 0.
            if (storeStatus)
            {
                ctx->SetS32(3, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10276U, ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else if (storeTarget)
            {
                // A range match writes 11 to 4784128+10276 and the matching candidate pointer to
                // 4784128+10280, then returns 0.
                ctx->SetS32(3, 11);
                ctx->SetS32(4, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10276U, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 10280U, ctx->GetU32(18));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // Reloads the saved registers, including the return address, from the slots filled at
        // entry. It then releases the 224 bytes and hands register 31 to OnReturn, with the result
        // left in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
