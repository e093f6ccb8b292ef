/*
 * Lazily fills a set of pointer fields on the object passed in register 4. When that object's
 * field at 364 is empty, it builds a new object, stores it in that field and at a global address,
 * lazily fills a run of pointer slots in a global block, and then makes a series of calls on one
 * of those slots. Every lazy step follows one shape: read a 32-bit field, and only if it reads
 * zero call one or two routines and write the returned register 2 back into the field. Registers
 * follow the MIPS convention the emulated CPU uses: 29 is the stack pointer, 31 the return
 * address, 4 to 8 carry arguments, 2 carries results, and 16 to 18 are saved in a 64-byte frame on
 * entry and restored before the dispatcher is told to return. The first part leaves non-zero
 * fields untouched, and the object-building part runs only while field 364 reads zero, so a
 * repeated call only retries what is still empty.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // fn sub_00329198 @ 0x00329198
    public static unsafe void sub_00329198(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any register
        // or stack change, so none of the frame handling below runs in that case.
        if (RuntimeDispatcher.CheckEntry(0x00329198u, ctx, ram)) { return; }

        // Opens a 64-byte frame. The four saves below use offsets 0, 16, 32 and 48 of it, and the
        // closing code adds exactly 64 back, so the two adjustments must stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Registers 16 to 18 are saved as full 128-bit values so their upper halves survive the
        // calls below. Register 18 is saved here, before it is overwritten two lines later.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, copies the incoming argument into register 18.
        // It serves as the object base for every field access below, because argument register 4
        // is reused for each call.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Only the low 64 bits of the return address are kept. They are reloaded at the end and
        // handed to the dispatcher, because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Each of the next five blocks reads one field and, when it is zero, fills it through
        // sub_004127D8. The read of the following field is placed in both branches, so register 2
        // already holds it when the next test runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 432u));
        // A non-zero field counts as already set and is left alone.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 440u));
        }
        else
        {
            // Arguments for sub_004127D8: register 4 becomes 5832704 - 6384 = 5826320, register 5
            // is a high constant with its low 16 bits OR-ed in, and registers 6 and 7 are zeroed.
            // The later blocks vary only the register 4 offset and the register 5 constant.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 437780480);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            ctx->SetU64(5, ctx->GetU64(5) | 51813ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Register 31 is set to a guest return address before each call, mirroring a
            // jump-and-link; the same step precedes every call in this method.
            ctx->SetU64(31, 3314136ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            // The result is stored even when it is zero, which leaves the field empty, so the next
            // run of this method calls sub_004127D8 for it again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 432u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 440u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 404u));
        }
        else
        {
            // Same shape for the field at 440, with register 4 = 5832704 - 19960 = 5812744.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 1744175104);
            ctx->SetS32(4, ctx->GetS32(4) + -19960);
            ctx->SetU64(5, ctx->GetU64(5) | 25851ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3314180ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            // The zero test is taken on the fresh result before the store. sub_00453758 is then
            // called with that result only when it is non-zero, and never when the field was
            // already set on entry.
            bool resultIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 440u, (uint)ctx->GetU32(2));
            if (!resultIsZero)
            {
                ctx->SetU64(31, 3314196ul);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00453758(ctx, ram);
            }
            // Register 2 is read from memory again because the calls above may have replaced it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 404u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 408u));
        }
        else
        {
            // The fields at 404, 408 and 424 all use the address 5832704 - 9800 = 5822904 in
            // register 4 and differ only in the register 5 constant.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, -1586298880);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 41454ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3314236ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 404u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 408u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
        }
        else
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 933756928);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 53177ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3314280ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 408u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
        }
        // After the field at 424, the field at 504 is the next one tested.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 504u));
        }
        else
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 707395584);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 62569ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3314324ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 424u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 504u));
        }
        // The field at 504 is filled differently. sub_003C03B0 is called with 144 in register 4,
        // its register 2 result is passed as register 4 to sub_0034D818, and that routine's result
        // is stored. The same two-call shape, with other constants and second routines, recurs for
        // every lazy slot later in the method.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3314348ul);
            ctx->SetS32(4, 144);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3314356ul);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0034D818(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 504u, (uint)ctx->GetU32(2));
        }
        // sub_0034A290 runs on every path that gets past the entry check. It receives the object
        // base in register 4 after all the fields above have been tried.
        ctx->SetU64(31, 3314368ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0034A290(ctx, ram);
        // The field at 364 decides the rest: when it is non-zero, the method only restores
        // registers and returns.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 364u));
        bool hasObject = (ctx->GetU64(2) != ctx->GetU64(0));
        // Register 16 is restored here, before the branch, so the non-zero path needs nothing more
        // for it. The zero path uses register 16 as scratch and restores it again at the end of
        // its block.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!hasObject) {
            ctx->SetU64(31, 3314388ul);
            // The code relies on register 16 keeping 5373952 across the three calls, as a
            // callee-saved register under the MIPS convention. It is needed for the store at
            // 5373952 + 22284 = 5396236 below.
            ctx->SetS32(16, 5373952);
            sub_003BD250(ctx, ram);
            // The result of sub_003BD250 becomes register 4 for sub_003BFC60, along with 1040, 16
            // and zeros in registers 7 and 8. That call's result is in turn the only argument set
            // for sub_00344A08.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 1040);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3314412ul);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(31, 3314420ul);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00344A08(ctx, ram);
            // The final result is kept in register 17 and written to both the global word at
            // 5396236 and field 364 before it is tested. A zero result is therefore stored too,
            // and leaves field 364 empty for the next run.
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 22284u, (uint)ctx->GetU32(17));
            bool objectIsNull = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 364u, (uint)ctx->GetU32(17));
            if (!objectIsNull) {
                // Register 2 is set to 1 both before and after the conditional call to
                // sub_003063D0, because that call may replace register 2; this way the store below
                // always writes 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 924u));
                bool alreadyInitialized = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!alreadyInitialized)
                {
                    ctx->SetU64(31, 3314456ul);
                    sub_003063D0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
                // Field 924 ends as 1 and field 1020 as zero, whichever branch was taken.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 924u, (uint)ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1020u, (uint)ctx->GetU32(0));
                // Register 3 receives the word at 5308416 + 20124 = 5328540 and is used directly
                // as a base for zeroing its field at 932.
                ctx->SetS32(2, 5308416);
                // From here on, register 16 holds the block base 4784128, and each following slot
                // is an offset from it.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
                bool firstSlotFilled = (ctx->GetU64(4) != ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 932u, (uint)ctx->GetU32(0));
                // The slots at 10544, 10548, 10552, 12096 and 10560 all pass 16 to sub_003C03B0
                // and differ only in the second routine called.
                if (!firstSlotFilled) {
                    ctx->SetU64(31, 3314500ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314508ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027B220(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, (uint)ctx->GetU32(2));
                }
                // Both branches of each following test leave register 16 equal to 4784128, so the
                // next read at an offset from it uses the same base whichever branch ran.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314536ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314544ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027B500(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314572ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314580ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027B8D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314608ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314616ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00280568(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                // Here the base is carried in register 3 instead. Since register 3 is not kept
                // across calls, the fill branch sets it again after its calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
                bool fifthSlotFilled = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, 4784128);
                if (!fifthSlotFilled) {
                    ctx->SetU64(31, 3314644ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314652ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027C2A8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, 4784128);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10520u));
                bool sixthSlotFilled = (ctx->GetU64(2) != ctx->GetU64(0));
                // Register 17 stops holding the new object and takes the block base 4784128
                // instead. Every later use of register 17, including slot 10520 near the end,
                // relies on this; the new object stays reachable through field 364.
                ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (!sixthSlotFilled) {
                    // Slot 10520 is filled through sub_0027A020 with 20 as the first value. The
                    // same slot is tested and filled the same way once more after the second field
                    // chain below.
                    ctx->SetU64(31, 3314680ul);
                    ctx->SetS32(4, 20);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314688ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027A020(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, (uint)ctx->GetU32(2));
                }
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    // Slots 10524, 10540 and 10536 pass 32, 140 and 108 to sub_003C03B0, followed
                    // by sub_00272B68, sub_00273678 and sub_00273158 respectively.
                    ctx->SetU64(31, 3314716ul);
                    ctx->SetS32(4, 32);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314724ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00272B68(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314752ul);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314760ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10536u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314788ul);
                    ctx->SetS32(4, 108);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314796ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273158(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10536u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                // Slot 7808 lies below the others in the block. It passes 952, the largest value
                // given to sub_003C03B0 in this method.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7808u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, 4784128);
                }
                else
                {
                    ctx->SetU64(31, 3314824ul);
                    ctx->SetS32(4, 952);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314832ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00100100(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 7808u, (uint)ctx->GetU32(2));
                    ctx->SetS32(16, 4784128);
                }
                // Slot 12100 is the last one in the block. After it, sub_00273A58 is called
                // without register 4 being set here, once every block slot has been tried.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3314860ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314868ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00280950(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, (uint)ctx->GetU32(2));
                }
                ctx->SetU64(31, 3314880ul);
                sub_00273A58(ctx, ram);
                // A second chain works on the object passed in, over fields 480, 472, 476, 484,
                // 488, 496, 492 and 500 in that order. As in the first chain, the read for the
                // next field sits in both branches so register 2 is ready for the next test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 480u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 472u));
                }
                else
                {
                    // Field 480 passes 144 and uses sub_002768C8. Fields 472, 476, 484 and 488
                    // each pass 136, with a different second routine for each.
                    ctx->SetU64(31, 3314900ul);
                    ctx->SetS32(4, 144);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314908ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_002768C8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 480u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 472u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 476u));
                }
                else
                {
                    ctx->SetU64(31, 3314932ul);
                    ctx->SetS32(4, 136);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314940ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00274BA8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 472u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 476u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 484u));
                }
                else
                {
                    ctx->SetU64(31, 3314964ul);
                    ctx->SetS32(4, 136);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3314972ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00274318(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 476u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 484u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 488u));
                }
                else
                {
                    ctx->SetU64(31, 3314996ul);
                    ctx->SetS32(4, 136);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315004ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00277AD0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 484u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 488u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                }
                else
                {
                    ctx->SetU64(31, 3315028ul);
                    ctx->SetS32(4, 136);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315036ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00277F28(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 488u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 492u));
                }
                else
                {
                    // Field 496 passes 552, field 492 passes 424, and field 500 passes 152.
                    ctx->SetU64(31, 3315060ul);
                    ctx->SetS32(4, 552);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315068ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00276B38(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 496u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 492u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
                }
                else
                {
                    ctx->SetU64(31, 3315092ul);
                    ctx->SetS32(4, 424);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315100ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0029B6B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 492u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3315124ul);
                    ctx->SetS32(4, 152);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315132ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001ED938(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500u, (uint)ctx->GetU32(2));
                }
                // sub_0027FBB0 runs once the object chain is done, again without register 4 being
                // set here.
                ctx->SetU64(31, 3315144ul);
                sub_0027FBB0(ctx, ram);
                // sub_00306BD8 receives the value stored in field 364, which is non-zero on this
                // path, along with register 5 = 5111808 - 26848 = 5084960 and 1 in register 6.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 364u));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(5, ctx->GetS32(5) + -26848);
                ctx->SetU64(31, 3315164ul);
                ctx->SetS32(6, 1);
                sub_00306BD8(ctx, ram);
                // Registers 2 and 3 both get the block base so the words at 4784128 + 8484 and
                // 4784128 + 8488 can be zeroed. Slot 10520 is read through register 17, which
                // still holds the same base.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, 4784128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8484u, (uint)ctx->GetU32(0));
                bool listExists = (ctx->GetU64(4) != ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488u, (uint)ctx->GetU32(0));
                // If slot 10520 still reads zero, it is filled again, so a zero from the earlier
                // fill gets one more try before the slot is used.
                if (!listExists) {
                    ctx->SetU64(31, 3315196ul);
                    ctx->SetS32(4, 20);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3315204ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0027A020(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, (uint)ctx->GetU32(2));
                }
                // Register 17 now switches from the block base to the slot's value. If that value
                // is zero, every call below is skipped.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
                bool listIsNull = (ctx->GetU64(17) == ctx->GetU64(0));
                // Register 16 is set to 5111808 on both paths. When the slot is non-zero, it
                // becomes 5111808 - 26832 = 5084976 and is passed as register 7 to every call
                // below.
                ctx->SetS32(16, 5111808);
                if (!listIsNull) {
                    // Each of the 19 calls to sub_0027A1D0 passes the slot value in register 4 and
                    // zero in register 8. Register 5 holds an address of 5111808 plus a negative
                    // offset, starting at 5084992 and rising to 5085456. Register 6 holds a
                    // constant built as a high part OR-ed with 16 low bits.
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(16, ctx->GetS32(16) + -26832);
                    ctx->SetS32(6, 240910336);
                    ctx->SetS32(5, ctx->GetS32(5) + -26816);
                    // Register 4 is set from register 17 before every call because the callee may
                    // change argument registers. Register 17 keeps the slot value across calls.
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 19434ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315256ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -1408172032);
                    ctx->SetS32(5, ctx->GetS32(5) + -26784);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 33098ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315288ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 485883904);
                    ctx->SetS32(5, ctx->GetS32(5) + -26760);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 57684ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315320ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 291438592);
                    ctx->SetS32(5, ctx->GetS32(5) + -26744);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 19196ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315352ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -1515126784);
                    ctx->SetS32(5, ctx->GetS32(5) + -26728);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 11245ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315384ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 805044224);
                    ctx->SetS32(5, ctx->GetS32(5) + -26696);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 21485ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315416ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -113377280);
                    ctx->SetS32(5, ctx->GetS32(5) + -26672);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 50924ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315448ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 1763377152);
                    ctx->SetS32(5, ctx->GetS32(5) + -26648);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 11123ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315480ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The register 5 addresses rise by 16, 24 or 32 between calls, so each call
                    // names a separate address, and the register 6 constant differs for every
                    // call.
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -459276288);
                    ctx->SetS32(5, ctx->GetS32(5) + -26616);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 32840ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315512ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 845283328);
                    ctx->SetS32(5, ctx->GetS32(5) + -26592);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 5449ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315544ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -409731072);
                    ctx->SetS32(5, ctx->GetS32(5) + -26568);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 11408ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315576ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 1647575040);
                    ctx->SetS32(5, ctx->GetS32(5) + -26536);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 62182ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315608ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -1258946560);
                    ctx->SetS32(5, ctx->GetS32(5) + -26512);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 26599ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315640ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 725483520);
                    ctx->SetS32(5, ctx->GetS32(5) + -26488);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 11278ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315672ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -1452802048);
                    ctx->SetS32(5, ctx->GetS32(5) + -26456);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 8515ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315704ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 2141847552);
                    ctx->SetS32(5, ctx->GetS32(5) + -26432);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 46146ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315736ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 570097664);
                    ctx->SetS32(5, ctx->GetS32(5) + -26408);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 9495ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315768ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, -1267924992);
                    ctx->SetS32(5, ctx->GetS32(5) + -26376);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 4603ul);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3315800ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    // The last call sets up its arguments in a different order, but it passes the
                    // same kinds of values in the same registers as the others.
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 1655635968);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(5, ctx->GetS32(5) + -26352);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(6) | 34042ul);
                    ctx->SetU64(31, 3315832ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Register 16 is restored from offset 48 again because this path used it as scratch;
            // on the other path it was already restored before the branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        }
        // Registers 17 and 18 and the return address are reloaded from the offsets they were saved
        // at, and then the 64-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control goes back through the dispatcher with the saved return address rather than
        // through a plain return, since register 31 holds a guest address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
