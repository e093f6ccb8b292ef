/*
 * Runs one step of a state routine on the object whose address arrives in register 4, working
 * through the emulated CPU context and guest RAM. The work happens only when the object's word at
 * +164 equals 2 and bit 2 of its word at +1708 is clear. It first releases any handle kept at
 * +1720. It then classifies the float at +444 to choose the codes for two sub_001C0238 lookups,
 * and once per object (flag 16 at +224) derives a value from an entry found through sub_004127D8.
 * Next it picks one or two sub_003F19B0 results based on a clamped square of a sub_0035D7F0
 * result, and finally calls sub_003F3E30 and sets bit 2 at +1708. Scratch data lives in a 368-byte
 * stack frame, and a handle slot at sp+156 is released and zeroed before each reuse.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs go through ctx registers and guest memory in ram. Register 29 is the
    /// stack pointer, register 31 the return address, and register 0 reads as zero. Before each
    /// call, register 31 is loaded with the guest address that call returns to.
    /// </summary>
    public static unsafe void sub_00107CE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the method returns before the
        // frame is built, so no registers or memory are touched.
        if (RuntimeDispatcher.CheckEntry(0x00107CE8u, ctx, ram)) return;
        // Reserves a 368-byte frame. Offsets 0 to 255 are scratch, and 256 to 367 hold the saved
        // registers that are restored just before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29) + -368));
        ctx->SetS32(3, 2);
        // Registers 16 to 20 are saved as full 128-bit values, because the body keeps long-lived
        // values in them across calls and the caller expects them back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(16));
        // Register 17 keeps the object address for the whole body, because register 4 is
        // overwritten as the first argument of every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
        // FPU registers 20 and 21 are saved because they hold the computed value and a constant
        // factor across several calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352, ctx->GetFpuBits(20));
        // Register 3 was set to 2 above, so the body runs only when the word at object+164 equals
        // 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164));
        bool stateMatches = (ctx->GetU64(2) == ctx->GetU64(3));
        // Register 16 is reloaded from its save slot so that the path skipping the body leaves it
        // as it was on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        if (stateMatches)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
            // Only bit 2 (mask 2) of the word at +1708 is tested. The same bit is set at the end
            // of the body, so a repeated call with the same object does nothing until that bit is
            // cleared.
            ctx->SetU64(2, ctx->GetU64(2) & 2);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // A nonzero word at +1720 is a handle left from an earlier run. It is passed on as
                // the second argument and then overwritten with zero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720));
                bool hasLinkedObject = (ctx->GetU64(5) != ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (hasLinkedObject)
                {
                    // The first argument is the word at +148 plus 924. The same derived address is
                    // the first argument of every later call that goes through +148.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    // Register 2 holds 4849664 here, so this reads the global float at address
                    // 4849664 + 30928 = 4880592.
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(1, 1008926720);
                    // The float constant is assembled from an upper half (the signed load) and a
                    // lower 16-bit half ORed in. The same pattern builds every other float
                    // constant below.
                    ctx->SetU64(1, ctx->GetU64(1) | 55050);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetU64(31, 1080668);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_00403C28(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720, ctx->GetU32(0));
                }
                // The float at +444 decides both of the following classifications.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444));
                // Four 4-byte result slots at sp+240, 244, 248 and 252 are addressed through
                // registers 18, 6, 19 and 7. Slots 248 and 252 are zeroed first.
                ctx->SetS32(18, (ctx->GetS32(29) + 240));
                ctx->SetS32(1, -1077346304);
                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, (ctx->GetS32(29) + 244));
                ctx->SetS32(19, (ctx->GetS32(29) + 248));
                ctx->SetS32(7, (ctx->GetS32(29) + 252));
                // Register 20 starts at 1 and drops to 0 when the float lies below the first
                // constant or above the second, so it stays 1 only inside that closed interval.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                ctx->SetS32(20, 1);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetU32(0));
                bool belowLowerBound = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 252, ctx->GetU32(0));
                if (belowLowerBound)
                {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(1, 1070137344);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                // Register 2 starts at 1 and drops to 0 when 0.0 < float, so it stays 1 only for
                // values at or below zero, for example 0.0 or -3.5.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(16, 1);
                // The two tests select the pair of codes passed in register 5. At or below zero
                // the codes are 40 then 42 (inside the interval) or 44 (outside). Above zero they
                // are 39 then 41 or 43.
                bool firstSide = (ctx->GetU64(2) == ctx->GetU64(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
                if (firstSide)
                {
                    ctx->SetU64(31, 1080808);
                    ctx->SetS32(5, 40);
                    // The first lookup takes the word at +144 and the code, with slots sp+244 and
                    // sp+252 as its third and fourth arguments.
                    sub_001C0238(ctx, ram);
                    // Register 20 is tested after the call, relying on it being a saved register
                    // that the callee keeps.
                    bool inRange = (ctx->GetU64(20) == ctx->GetU64(16));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
                    if (inRange)
                    {
                        // The second lookup passes slots sp+240 and sp+248. Register 16 then takes
                        // the word left at sp+240, which the next block uses as an object address.
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 1080832);
                        ctx->SetS32(5, 42);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 1080856);
                        ctx->SetS32(5, 44);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
                    }
                }
                else
                {
                    ctx->SetU64(31, 1080872);
                    ctx->SetS32(5, 39);
                    sub_001C0238(ctx, ram);
                    bool inRange = (ctx->GetU64(20) == ctx->GetU64(16));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
                    if (inRange)
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 1080896);
                        ctx->SetS32(5, 41);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 1080920);
                        ctx->SetS32(5, 43);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
                    }
                }
                ctx->SetU64(31, 1080932);
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                // Fills the buffer at sp+16, which is later handed to sub_003F0CF8, sub_003F1188
                // and sub_003DD8C0 or sub_00124A28 through sp+172 and sp+188.
                sub_003ED010(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224));
                // Bit 4 (mask 16) of the word at +224 is set only after an entry has been found
                // and handled below, so the search and calculation run at most once until that bit
                // is cleared.
                ctx->SetU64(3, ctx->GetU64(3) & 16);
                bool alreadyPrepared = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetS32(4, (ctx->GetS32(29) + 188));
                if (!alreadyPrepared)
                {
                    ctx->SetS32(2, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // The table address is 5767168 + 21856 = 5789024. It is also kept in register
                    // 18 for the zero-result branch below.
                    ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1080976);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // Searches with the table address, the first word of the object from slot
                    // sp+240, and two zero arguments. A zero return means nothing was found, and
                    // only the +224 bit and the sp+188 argument are then handled.
                    sub_004127D8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool found = (ctx->GetU64(16) != ctx->GetU64(0));
                    ctx->SetS32(3, 4849664);
                    if (found)
                    {
                        // The value is F20 = ((count - 1) / entry float at +112) * (global at
                        // +30956 - global at +30952) * constant, where count is the word at +24.
                        // For example, a count of 11, an entry float of 5.0 and a difference of
                        // 4.0 give 2.0 * 4.0 * constant.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
                        ctx->SetS32(4, 4849664);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30952));
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30956));
                        ctx->SetS32(1, 1056964608);
                        // F21 keeps this constant for the later (count - 1) scaling in the
                        // negative-count branch.
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(2, ctx->GetU32(0));
                        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
                        // A zero result skips all frame work and passes the table, the entry and 1
                        // to sub_0040DFA0 instead.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[2]);
                        bool isZero = ctx->Cop1Condition;
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if ((!isZero))
                        {
                            // Slot sp+156 holds the current handle. A nonzero handle is released
                            // through sub_004525B8 and zeroed before the found entry is stored
                            // there.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
                            if ((ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                            }
                            else
                            {
                                ctx->SetU64(31, 1081096);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                            }
                            ctx->SetS32(5, (ctx->GetS32(29) + 16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(16));
                            ctx->SetU64(31, 1081120);
                            ctx->SetS32(4, (ctx->GetS32(4) + 924));
                            sub_003F0CF8(ctx, ram);
                            // The count is read at word(entry+52)+48. A zero count skips the
                            // record copy and the threshold check.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
                            bool hasFrames = (ctx->GetU64(3) != ctx->GetU64(0));
                            ctx->SetS32(5, (ctx->GetS32(5) + 36));
                            if (hasFrames)
                            {
                                // The sign is captured before the shift. The shift turns the count
                                // into a byte offset of count * 4.
                                bool nonPositive = (ctx->GetS64(3) <= 0L);
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                if (!nonPositive)
                                {
                                    // A positive count reads 12 bytes at word(entry+80) + count *
                                    // 4. An unaligned left/right double load moves the first 8
                                    // bytes and a word load the last 4, and all 12 are copied into
                                    // sp+0.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(4));
                                }
                                else
                                {
                                    // A negative count builds the record through sub_003D2C30 into
                                    // sp+224 instead. Its arguments are a word reached through
                                    // sp+184 and F12 = (count at entry+24 - 1) * F21. The 12 bytes
                                    // are then copied to sp+0 in the same way.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                                    ctx->SetS32(4, (ctx->GetS32(29) + 224));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                    ctx->SetFpuBits(12, ctx->GetU32(2));
                                    ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                                    ctx->SetU64(31, 1081220);
                                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[21]);
                                    sub_003D2C30(ctx, ram);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 231);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 224);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
                                }
                                ctx->SetU64(31, 1081252);
                                // The middle word of the copied record (sp+4) is the float
                                // argument of sub_0035D6E8.
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                sub_0035D6E8(ctx, ram);
                                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                ctx->SetS32(2, 4784128);
                                // Only a result above the global threshold at 4784128 + 7824
                                // changes +336. That field becomes result * constant / F20, and
                                // F20 is known nonzero on this path.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7824));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetS32(1, 1098907648);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetFpuBits(1));
                                }
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                            ctx->SetS32(5, (ctx->GetS32(29) + 16));
                            ctx->SetU64(31, 1081328);
                            ctx->SetS32(4, (ctx->GetS32(4) + 924));
                            // After the record step, the sp+16 buffer is passed to sub_003F1188
                            // through the +148 address.
                            sub_003F1188(ctx, ram);
                            // Both branches leave sp+156 zero. The handle is released first only
                            // when it is nonzero.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
                            if ((ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(0));
                            }
                            else
                            {
                                ctx->SetU64(31, 1081348);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(0));
                            }
                        }
                        else
                        {
                            // Register 4 still holds the table address from before the zero test.
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1081368);
                            ctx->SetS32(6, 1);
                            sub_0040DFA0(ctx, ram);
                        }
                        // Setting bit 4 at +224 is what stops the search and calculation on later
                        // runs.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224));
                        ctx->SetU64(2, ctx->GetU64(2) | 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224, ctx->GetU32(2));
                    }
                    // Register 4 is set again because the calls above overwrite it. The skip path
                    // already set the same value before its branch.
                    ctx->SetS32(4, (ctx->GetS32(29) + 188));
                }
                ctx->SetU64(31, 1081392);
                ctx->SetS32(5, 2);
                sub_00124A28(ctx, ram);
                ctx->SetU64(31, 1081400);
                ctx->SetS32(4, (ctx->GetS32(29) + 172));
                sub_003DD8C0(ctx, ram);
                // Releases any handle still in sp+156 before the frame is dropped.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
                if ((ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 1081420);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(0));
                }
                ctx->SetU64(31, 1081432);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444));
                sub_0035D7F0(ctx, ram);
                // F20 becomes the square of the sub_0035D7F0 result for the +444 float, so it is
                // never negative unless the result is NaN.
                ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->SetS32(1, 953221120);
                ctx->SetU64(1, ctx->GetU64(1) | 46871);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // A square below the first constant snaps to 0.0. One above the second constant
                // snaps to the third constant, which is also the value compared on the next lines.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                if ((ctx->Cop1Condition))
                {
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(1, 1065287680);
                    ctx->SetU64(1, ctx->GetU64(1) | 63858);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                    }
                }
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                // The equality holds when the upper snap fired or the square already equalled that
                // value.
                bool isFull = ctx->Cop1Condition;
                // Register 2 holds the word from slot sp+244 filled by the first lookup. Its first
                // word becomes the third argument.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244));
                if ((isFull))
                {
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    ctx->SetS32(5, 64);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    ctx->SetS32(7, 2);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30916));
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    ctx->SetU64(31, 1081584);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // A single sub_003F19B0 call is made with 64, that word, 2, zero and the
                    // global float at +30916. The result gets a zero byte at offset 17 and is
                    // passed to sub_00120F60 with the object and the word at sp+252.
                    sub_003F19B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 17, (byte)ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1081608);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 252));
                    sub_00120F60(ctx, ram);
                    ctx->SetS32(2, 4849664);
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244));
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    ctx->SetS32(7, 2);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30916));
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    ctx->SetU64(31, 1081656);
                    ctx->SetS32(5, 64);
                    sub_003F19B0(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 252));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1081676);
                    // The first result is kept at +1720, so the next run releases it at the start.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720, ctx->GetU32(2));
                    sub_00120F60(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720));
                    // The mask is -327680 | 65535, which clears only bit 18 of the word at
                    // result+56.
                    ctx->SetS32(2, -327680);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535);
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
                    ctx->SetS32(7, 5);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 17, (byte)ctx->GetU32(0));
                    // A second sub_003F19B0 call uses the first word of the sp+240 object with 2,
                    // 5, zero and a fixed float. Its result goes to sub_00120F60 with the word at
                    // sp+248.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetU64(31, 1081748);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_003F19B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 17, (byte)ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1081772);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248));
                    sub_00120F60(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(31, 1081796);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    // Both results are linked through sub_00403DB8 with F12 = 0.0. The kept result
                    // is then passed to sub_00403940 with the clamped F20 as its float.
                    sub_00403DB8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1081820);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_00403940(ctx, ram);
                    ctx->SetS32(2, 4849664);
                }
                // The scale is float(+424) * global(+30948) / float(+336). Register 2 was set to
                // 4849664 on both branches, so the global address is 4880620.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30948));
                ctx->SetS32(5, 131072);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336));
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[1]);
                ctx->SetU64(31, 1081860);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_003F3E30(ctx, ram);
                // Setting bit 2 at +1708 keeps the body from running again on the next call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                ctx->SetU64(2, ctx->GetU64(2) | 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
                // Register 16 was used for results, so it is restored here. The skip path restored
                // it earlier.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
            }
        }
        // The saved registers are restored in the reverse layout of the prologue, including the
        // caller's return address in register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetS32(29, (ctx->GetS32(29) + 368));
        // The stack pointer is returned to its entry value before control passes back to the
        // address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
