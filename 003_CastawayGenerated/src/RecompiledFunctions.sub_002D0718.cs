/*
 * Sets up a guest object whose address arrives in register 4 and stays in register 16 throughout,
 * then returns that same address in register 2. It writes zero into a set of the object's 32-bit
 * fields and builds five 16-byte records at offsets 40, 56, 72, 88 and 104 from 8-byte templates
 * in guest memory. It then fills offsets 4 to 36 with values read from global word slots based at
 * 0x490000, filling any slot that is still zero by calling sub_003C03B0 and then a routine
 * specific to that slot. With offset 0 set to 1, it passes these values and records to further
 * routines and stores three more results at offsets 144, 152 and 148. Registers 16 to 18 and 31
 * are saved in a 112-byte stack frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function FUN_002d0718 at 0x002d0718.</summary>
    public static unsafe void sub_002D0718(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this guest address, the method
        // returns at once. This happens before the stack pointer or any register is touched, so
        // none of the body below runs.
        if (RuntimeDispatcher.CheckEntry(0x002d0718u, ctx, ram)) return;
        // Opens a 112-byte frame on the guest stack (register 29). Offsets 96, 80 and 64 hold the
        // 128-bit registers 16, 17 and 18, and offset 48 holds the 64-bit return address. All four
        // are reloaded from the same offsets before the frame is popped. Offsets 0 to 47 serve as
        // scratch space while the records are built.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        // Register 2 becomes 0x4C0000, and two lines down it becomes 0x4C0000 - 2192 = 0x4BF770.
        // That value is stored at object offset 132 and replaced a few lines later, so only the
        // second value survives.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + -2192));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        // Register 16 takes the object address from register 4; adding register 0, which always
        // reads zero, makes this a plain move. Every later field access is relative to register
        // 16, and it is also the value returned in register 2.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132u), ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(3) + 13728));
        ctx->SetS32(2, 3014656);
        // Register 17 points at a scratch buffer at sp+16. This buffer is the template source for
        // the first, third, fourth and fifth record builds; the second build uses sp+32 instead.
        ctx->SetS32(17, (ctx->GetS32(29) + 16));
        // Register 18 carries the constant placed at byte 12 of each record. It starts at 0x2E0000
        // + 21440 = 0x2E53C0, and later records use 21560, 21680, 21800 and 21920, a step of 120
        // each time.
        ctx->SetS32(18, (ctx->GetS32(2) + 21440));
        ctx->SetS32(7, (ctx->GetS32(4) + 4856));
        // The LoadDoubleLeft/LoadDoubleRight pair at +7 and +0 is the MIPS unaligned 64-bit load.
        // It brings the 8 bytes at 0x4D0000 + 4856 = 0x4D12F8 into register 2, and the matching
        // store pair copies them into the sp+16 buffer.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(7) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(7) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16u));
        // Overwrites the word stored at offset 132 above with 0x4D0000 + 13728 = 0x4D35A0.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132u), ctx->GetU32(3));
        // Zeroes 24 word fields. Those at 0 to 24 and in the record area 40 to 119 are overwritten
        // later in this method. Words 120, 136 and 140 are not written again here, and the address
        // of 128 is handed to sub_00280418 at the end. The words left out of this list (28, 32,
        // 36, 124, 132 and the odd words of the record area) are all set elsewhere in this method.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 64u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 72u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 96u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 88u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 112u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 120u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 128u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 136u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), ctx->GetU32(0));
        {
            // Each record build has the same shape. The condition is sampled first, then register
            // 16 is stored at sp+8 on both paths, following the guest's branch-delay order. With a
            // nonzero object address, sub_00463750 is called with register 4 = sp, register 5 =
            // the template buffer and register 6 = 8. With a zero address the call is skipped and
            // the word at sp+0 is cleared instead.
            bool _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!_cond)
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                // Before every call, register 31 is loaded with the guest address that follows the
                // call site. This is the value a MIPS jal would leave there; the caller's own
                // return address was already saved at sp+48.
                ctx->SetU64(31, 0x002d07e4UL); // return: 0x002d07e4
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);  // FUN_00463750
                // Register 18 is stored at sp+12 on both paths. When the next step copies the
                // scratch record, it holds 8 bytes at sp+0, the object address at sp+8 and the
                // per-record constant at sp+12.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
        }

        // Registers 2 and 3 are caller-saved and the preceding call can leave anything in them, so
        // the base constants are rebuilt. Register 18 becomes 0x2E0000 + 21560 = 0x2E5438 for the
        // second record.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, (ctx->GetS32(2) + 21560));
        // Copies the 16-byte scratch record (sp+0 to sp+15) through registers 8 and 4 into object
        // offsets 40 to 55, forming the first record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + 47u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(16) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 55u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 48u));
        // The second record uses a separate buffer at sp+32, held in register 5. Its template
        // comes from 0x4D0000 + 4864 = 0x4D1300, 8 bytes after the first template.
        ctx->SetS32(5, (ctx->GetS32(29) + 32));
        ctx->SetS32(6, (ctx->GetS32(3) + 4864));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(6) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(6) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32u));
        {
            bool _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!_cond)
            {
                // Register 5 is not set inside this branch, so sub_00463750 receives the sp+32
                // buffer chosen above.
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002d084cUL); // return: 0x002d084c
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);  // FUN_00463750
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
        }

        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, (ctx->GetS32(2) + 21680));
        // Copies the second record into object offsets 56 to 71.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(16) + 63u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(16) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + 71u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(16) + 64u));
        // The third template is read from 0x4D0000 + 4872 = 0x4D1308 into the shared sp+16 buffer.
        // This replaces the first template, which has already been consumed.
        ctx->SetS32(2, (ctx->GetS32(3) + 4872));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(2) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(2) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16u));
        {
            bool _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!_cond)
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002d08b4UL); // return: 0x002d08b4
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);  // FUN_00463750
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
        }

        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // The fourth record's constant is 0x2E0000 + 21800 = 0x2E5528.
        ctx->SetS32(18, (ctx->GetS32(2) + 21800));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 8u));
        // Copies the third record into object offsets 72 to 87.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 79u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(16) + 87u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(16) + 80u));
        // The fourth template comes from 0x4D0000 + 4880 = 0x4D1310.
        ctx->SetS32(5, (ctx->GetS32(3) + 4880));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(5) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(5) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16u));
        {
            bool _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!_cond)
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002d091cUL); // return: 0x002d091c
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);  // FUN_00463750
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
        }

        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 8u));
        // Copies the fourth record into object offsets 88 to 103.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(16) + 95u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(16) + 88u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(16) + 103u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(16) + 96u));
        ctx->SetS32(18, (ctx->GetS32(2) + 21920));
        // Unlike the others, the fifth template lies below the 0x4D0000 base, at 5046272 - 1416 =
        // 0x4CFA78. Register 18 above is set to 0x2E0000 + 21920 = 0x2E55A0.
        ctx->SetS32(8, (ctx->GetS32(3) + -1416));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(8) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(8) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 16u));
        {
            bool _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!_cond)
            {
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002d0984UL); // return: 0x002d0984
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);  // FUN_00463750
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
        }

        ctx->SetS32(2, 5046272);
        // Register 17 is now reused as the base 0x490000 of the table of global word slots. The
        // sp+16 buffer it pointed at is not needed after the fifth record.
        ctx->SetS32(17, 4784128);
        // The value 0x4D0000 + 4888 = 0x4D1318 is stored at object offset 124. That word is later
        // passed to sub_0027A1D0 in register 7.
        ctx->SetS32(2, (ctx->GetS32(2) + 4888));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 8u));
        // Copies the fifth record into object offsets 104 to 119.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(16) + 111u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(16) + 104u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 119u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 112u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 124u), ctx->GetU32(2));
        // The word at 0x490000 + 10544 is reused as-is when it is nonzero. When it is zero,
        // sub_003C03B0 is called with 16 in register 4, and its register-2 result becomes register
        // 4 for sub_0027B220. The register-2 result of that second call is written back to the
        // slot, so later runs find it set. On either path register 3 ends up holding the slot's
        // value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544u)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(17, 4784128);
        }
        else
        {
            ctx->SetU64(31, 0x002d09d8UL); // return: 0x002d09d8
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);  // FUN_003c03b0
            ctx->SetU64(31, 0x002d09e0UL); // return: 0x002d09e0
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B220(ctx, ram);  // FUN_0027b220
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10544u), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544u)));
            ctx->SetS32(17, 4784128);
        }

        // The next sections repeat the fill-if-zero pattern on other slots. Slot 10544 goes to
        // offset 4, 10548 to 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to 24, 10520 to 28
        // and 10524 to 32. Slot 10540 goes to offset 36 further down.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // The previous slot's value is stored between sampling the condition and acting on it.
            // It is therefore written whether or not the current slot has to be filled.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0a00UL); // return: 0x002d0a00
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0a08UL); // return: 0x002d0a08
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B500(ctx, ram);  // FUN_0027b500
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10548u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0a28UL); // return: 0x002d0a28
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0a30UL); // return: 0x002d0a30
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B8D8(ctx, ram);  // FUN_0027b8d8
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10552u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0a50UL); // return: 0x002d0a50
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0a58UL); // return: 0x002d0a58
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00280568(ctx, ram);  // FUN_00280568
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12096u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0a78UL); // return: 0x002d0a78
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0a80UL); // return: 0x002d0a80
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027C2A8(ctx, ram);  // FUN_0027c2a8
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10560u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0aa0UL); // return: 0x002d0aa0
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0aa8UL); // return: 0x002d0aa8
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00280950(ctx, ram);  // FUN_00280950
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12100u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0ac8UL); // return: 0x002d0ac8
                // This slot passes 20 to sub_003C03B0 instead of 16; the next two slots pass 32
                // and 140.
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0ad0UL); // return: 0x002d0ad0
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027A020(ctx, ram);  // FUN_0027a020
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10520u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0af0UL); // return: 0x002d0af0
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0af8UL); // return: 0x002d0af8
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00272B68(ctx, ram);  // FUN_00272b68
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10524u), ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524u)));
        ctx->SetS32(17, 4784128);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(3));
            if (_cond)
            {
                ctx->SetU64(31, 0x002d0b18UL); // return: 0x002d0b18
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);  // FUN_003c03b0
                ctx->SetU64(31, 0x002d0b20UL); // return: 0x002d0b20
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);  // FUN_00273678
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10540u), ctx->GetU32(2));
            }
        }
        // Register 2 takes the value of slot 10540, which is stored at offset 36 below, together
        // with 1 at offset 0. Offset 0 is the flag that the three following guarded calls test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540u)));
        ctx->SetS32(3, 1);
        ctx->SetS32(5, 5046272);
        // Calls sub_0027B660 with three arguments. Register 4 holds the slot-10548 value from
        // offset 8, register 5 holds 0x4D0000 + 4904 = 0x4D1328, and register 6 holds the address
        // of the second record at offset 56.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
        ctx->SetS32(5, (ctx->GetS32(5) + 4904));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u), ctx->GetU32(2));
        ctx->SetU64(31, 0x002d0b48UL); // return: 0x002d0b48
        ctx->SetS32(6, (ctx->GetS32(16) + 56));
        sub_0027B660(ctx, ram);  // FUN_0027b660

        ctx->SetS32(3, 5046272);
        // Offset 0 is re-read before each guarded call rather than kept in a register, so if a
        // callee clears it, the remaining guarded calls are skipped. With the flag nonzero,
        // sub_0027B380 receives the offset-4 value, 0x4D1338 (4920) and the first record's address
        // (offset 40).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
        {
            bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is set before the branch, in delay-slot order; only the taken path uses
            // it.
            ctx->SetS32(5, (ctx->GetS32(3) + 4920));
            if (!_cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x002d0b64UL); // return: 0x002d0b64
                ctx->SetS32(6, (ctx->GetS32(16) + 40));
                sub_0027B380(ctx, ram);  // FUN_0027b380
            }
        }

        ctx->SetS32(2, 5046272);
        // Repeats the same check and call, differing only in register 5 = 0x4D1348 (4936).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
        {
            bool _cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 4936));
            if (!_cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x002d0b80UL); // return: 0x002d0b80
                ctx->SetS32(6, (ctx->GetS32(16) + 40));
                sub_0027B380(ctx, ram);  // FUN_0027b380
            }
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
        {
            bool _cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 4952));
            if (!_cond)
            {
                // The third guarded call also needs the offset-28 value (slot 10520) to be
                // nonzero. It calls sub_0027A1D0 with that value in register 4, 0x4D1358 (4952) in
                // register 5 and a built constant in register 6. Register 7 holds the offset-124
                // word and register 8 holds zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
                bool _inner = (ctx->GetU64(4) == ctx->GetU64(0));
                // Register 2 becomes 0x510000 on every path: when the inner call is skipped, after
                // the call, and when the flag is clear. The code after this block reads the word
                // at 0x510000 + 20256.
                ctx->SetS32(2, 5308416);
                if (!_inner)
                {
                    // Register 6 is built in two parts. The first constant has its low 16 bits
                    // clear, and the OR with 12005 fills those bits without changing the upper
                    // ones.
                    ctx->SetS32(6, -1161560064);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u)));
                    ctx->SetU64(6, (ctx->GetU64(6) | 12005UL));
                    ctx->SetU64(31, 0x002d0bb0UL); // return: 0x002d0bb0
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);  // FUN_0027a1d0
                    ctx->SetS32(2, 5308416);
                }
            }
            else
            {
                ctx->SetS32(2, 5308416);
            }
        }

        // Calls sub_00277070 with register 4 = the word at 0x510000 + 20256 and register 5 = 52.
        ctx->SetS32(5, 52);
        ctx->SetU64(31, 0x002d0bc0UL); // return: 0x002d0bc0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20256u)));
        sub_00277070(ctx, ram);  // FUN_00277070
        ctx->SetU64(31, 0x002d0bc8UL); // return: 0x002d0bc8
        // Creates three more values using the same two-step call pattern as the slots, but
        // unconditionally, and keeps them only in this object. First, sub_003C03B0 is called with
        // 560, then sub_002B6220, and the result goes to offset 144.
        ctx->SetS32(4, 560);
        sub_003C03B0(ctx, ram);  // FUN_003c03b0
        ctx->SetU64(31, 0x002d0bd0UL); // return: 0x002d0bd0
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_002B6220(ctx, ram);  // FUN_002b6220
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), ctx->GetU32(2));
        ctx->SetU64(31, 0x002d0bdcUL); // return: 0x002d0bdc
        // Next, sub_003C03B0 is called with 152, then sub_002B53C0 with register 5 = 0, and the
        // result goes to offset 152.
        ctx->SetS32(4, 152);
        sub_003C03B0(ctx, ram);  // FUN_003c03b0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002d0be8UL); // return: 0x002d0be8
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_002B53C0(ctx, ram);  // FUN_002b53c0
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), ctx->GetU32(2));
        ctx->SetU64(31, 0x002d0bf4UL); // return: 0x002d0bf4
        // Last, sub_003C03B0 is called with 400, then sub_002992D8 with registers 5 and 6 = 0. The
        // result lands at offset 148, so in call order the three results go to 144, 152 and 148.
        ctx->SetS32(4, 400);
        sub_003C03B0(ctx, ram);  // FUN_003c03b0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002d0c04UL); // return: 0x002d0c04
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002992D8(ctx, ram);  // FUN_002992d8
        ctx->SetU64(31, 0x002d0c0cUL); // return: 0x002d0c0c
        // This store comes after register 31 is set but before the call. It therefore saves
        // sub_002992D8's result, not sub_002800F0's.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), ctx->GetU32(2));
        sub_002800F0(ctx, ram);  // FUN_002800f0
        ctx->SetS32(6, 5046272);
        // sub_002800F0's register-2 result becomes register 4 for sub_00280418. Register 5 holds
        // the address of offset 128 and register 6 holds 0x4D0000 + 4968 = 0x4D1368.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, (ctx->GetS32(16) + 128));
        ctx->SetU64(31, 0x002d0c20UL); // return: 0x002d0c20
        ctx->SetS32(6, (ctx->GetS32(6) + 4968));
        sub_00280418(ctx, ram);  // FUN_00280418
        // The object address is placed in register 2 as the return value before register 16 is
        // reloaded from the stack. This order means the caller gets both the object address and
        // its own register 16 back.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // Control goes back through RuntimeDispatcher.OnReturn with the guest return address
        // restored from sp+48.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
