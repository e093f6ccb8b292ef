/*
 * Runs one guest routine against a CpuContext and a flat array of guest RAM, using register 29 as
 * the stack pointer and register 31 as the return address. It takes two pointers in registers 4
 * and 5 and returns 0 at once if the second is null. Otherwise it writes fields at offsets 568 and
 * 572 of the first argument, and updates the object stored at its offset 576, according to a kind
 * value read from the second argument's first word. The kind then selects, through word tables in
 * guest memory, one of five known targets. Two of them fill a stack object, look it up through
 * sub_00178038, and when a bit in a per-entry byte is clear, copy it into a newly allocated object
 * and record it in a slot array. The other three pass control to sub_002B3658, sub_002B3FA0 or
 * sub_002B4590. Registers 16 to 20 and 31 are spilled to a 256-byte frame on entry and restored on
 * every path that reaches the shared epilogue, which ends in RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are read from guest registers 4 and 5, and the result is left in register 2.
    /// Register 0 reads as zero throughout, so adding register 0 to a value is a plain copy.
    /// </summary>
    public static void sub_002B2CE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped,
        // including the frame setup, and no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x002B2CE0u, ctx, ram))
        {
            return;
        }

        // Reserves a 256-byte frame. The add of 256 in the epilogue must stay paired with this.
        // The saved-register slots at 160 to 240 lie inside the frame, and offsets 0 to 159 hold
        // the scratch objects built below.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Registers 18 and 17 are saved before the copies just below overwrite them with the two
        // arguments; reversing that order would lose the caller's values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // Register 18 keeps the first argument and register 17 the second. This lasts until
        // register 17 is reused on the first build path and register 18 on the second.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        // The caller's return address in register 31 is saved at sp+160, because every call below
        // overwrites that register.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        // Before each call, register 31 is set to the guest address just after that call, so the
        // callee's return comes back here. The same pattern repeats at every call in this method.
        ctx->SetU64(31, 0x002B2D0Cul);
        // sub_0032BD38 receives a zero first argument.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0032BD38(ctx, ram);
        // The null test on the second argument is taken before register 2 is cleared, so both
        // outcomes see register 2 as 0. When the argument is null, that 0 is the returned value
        // and control goes straight to the epilogue.
        bool _label_002B2D10 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_label_002B2D10)
        {
            // Register 16 holds the pointer stored at offset 576 of the first argument. The block
            // that follows is skipped when that pointer is null.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
            bool _label_002B2D2C = ctx->GetU64(16) == ctx->GetU64(0);
            // 5046272 plus -25920 gives 5020352. That value is passed as the first argument to
            // sub_00279D38, with registers 5 through 8 all zero.
            ctx->SetS32(4, 5046272);
            if (!_label_002B2D2C)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -25920);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B2D38ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                // After the call, the word at offset 148 of the object in register 16 is set to 1.
                // The object pointer is then reloaded from offset 576, and its word at offset 172
                // is cleared only when it is nonzero.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 172u, ctx->GetU32(0));
                }
            }

            // The first word of the second argument picks the case. The unsigned compare against 5
            // accepts only 0 to 4, and a negative value, sign-extended to 64 bits, fails it too.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, (ctx->GetU64(3) < (ulong)5) ? 1ul : 0ul);
            bool _label_002B2D74 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!_label_002B2D74)
            {
                // The entry address is the index times 4 plus the table base. For kind 3, 3 << 2 =
                // 12, and 12 + (5046272 - 10672) = 5035612. The word loaded from there is a guest
                // code address.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -10672);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Each case value equals the guest address its label is named after; for example,
                // 2829688 is 0x2B2D78. The switch therefore turns a table entry into a local jump,
                // and any other entry leaves through RuntimeDispatcher.JumpIndirect.
                uint _switch_02aa4 = ctx->GetU32(4);
                if (_switch_02aa4 <= 2829704u)
                {
                    switch (_switch_02aa4)
                    {
                        case 2829688u: goto _label_002B2D78;
                        case 2829704u: goto _label_002B2D88;
                    }
                }
                else
                {
                    switch (_switch_02aa4)
                    {
                        case 2829724u: goto _label_002B2D9C;
                        case 2829744u: goto _label_002B2DB0;
                    }
                }

                // On this path the method returns without running the epilogue below, so the frame
                // and the saved registers are not restored by this method.
                RuntimeDispatcher.JumpIndirect(_switch_02aa4, ctx, ram);
                return;

            // The result of sub_002E8AE0, called with the word at offset 20 of the second
            // argument, is stored at offset 568 of the first. The flag that is always 1 makes the
            // jump unconditional, so the shared store below is skipped.
            _label_002B2D78:
                ctx->SetU64(31, 0x002B2D80ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                sub_002E8AE0(ctx, ram);
                int _label_002B2D84 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 568u, ctx->GetU32(2));
                if (_label_002B2D84 != 0)
                {
                    goto _label_002B2DB8;
                }

            // This case and the next read the pointer at offset 20 of the second argument. A null
            // pointer yields 0; otherwise they yield the word at offset 4 (this case) or offset 0
            // (next case) of the record it points to. Register 2 is cleared before the null test,
            // so the null path already carries 0.
            _label_002B2D88:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                bool _label_002B2D94 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_label_002B2D94)
                {
                    goto _label_002B2DB4;
                }

                int _label_002B2D9C = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                if (_label_002B2D9C != 0)
                {
                    goto _label_002B2DB4;
                }

            _label_002B2D9C:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                bool _label_002B2DAC = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_label_002B2DAC)
                {
                    goto _label_002B2DB4;
                }

                int _label_002B2DB4 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (_label_002B2DB4 != 0)
                {
                    goto _label_002B2DB4;
                }
            }

        // Reached by the fourth case and by any kind outside 0 to 4; both store 0 at offset 568.
        _label_002B2DB0:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        _label_002B2DB4:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 568u, ctx->GetU32(2));
        // 927662080 has its low 16 bits clear, so OR-ing in 56554 equals adding it, and register 4
        // becomes 927718634 for sub_002E90C0. Before that call, the word at offset 8 of the second
        // argument is copied to offset 572 of the first.
        _label_002B2DB8:
            ctx->SetS32(4, 927662080);
            ctx->SetU64(4, ctx->GetU64(4) | 56554u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, 0x002B2DCCul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 572u, ctx->GetU32(2));
            sub_002E90C0(ctx, ram);
            // The kind is reread and reduced by 1, so this second switch accepts kinds 1 to 5.
            // Kind 0 becomes -1, which as an unsigned 64-bit value is far above 5 and falls
            // through to the zero return.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetU64(2, (ctx->GetU64(3) < (ulong)5) ? 1ul : 0ul);
            bool _label_002B2E30 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!_label_002B2E30)
            {
                // Uses the same table scheme with base 5046272 - 10640 = 5035632. For example,
                // kind 2 gives index 1 and reads the entry at 5035636.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -10640);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _switch_02f57 = ctx->GetU32(4);
                if (_switch_02f57 <= 2830288u)
                {
                    switch (_switch_02f57)
                    {
                        case 2829816u: goto _label_002B2DF8;
                        case 2830288u: goto _label_002B2FD0;
                    }
                }
                else
                {
                    switch (_switch_02f57)
                    {
                        case 2830852u: goto _label_002B3204;
                        case 2830876u: goto _label_002B321C;
                        case 2830900u: goto _label_002B3234;
                    }
                }

                RuntimeDispatcher.JumpIndirect(_switch_02f57, ctx, ram);
                return;

            // First build path. When the object at offset 576 exists, a third table lookup on the
            // kind (base 5035664, kinds 0 to 4) selects a value into register 3, following the
            // rules of the first switch. That value is then passed on to sub_002974B8.
            _label_002B2DF8:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(2, (ctx->GetU64(3) < (ulong)5) ? 1ul : 0ul);
                    bool _label_002B2E14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5046272);
                    if (!_label_002B2E14)
                    {
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + -10608);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint _switch_02ec1 = ctx->GetU32(4);
                        if (_switch_02ec1 <= 2829884u)
                        {
                            switch (_switch_02ec1)
                            {
                                case 2829868u: goto _label_002B2E2C;
                                case 2829884u: goto _label_002B2E3C;
                            }
                        }
                        else
                        {
                            switch (_switch_02ec1)
                            {
                                case 2829904u: goto _label_002B2E50;
                                case 2829924u: goto _label_002B2E64;
                            }
                        }

                        RuntimeDispatcher.JumpIndirect(_switch_02ec1, ctx, ram);
                        return;

                    // This case keeps the result of sub_002E8AE0 by copying register 2 into
                    // register 3, which is the register the shared setup below reads.
                    _label_002B2E2C:
                        ctx->SetU64(31, 0x002B2E34ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        sub_002E8AE0(ctx, ram);
                        int _label_002B2E4C = 1;
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        if (_label_002B2E4C != 0)
                        {
                            goto _label_002B2E68;
                        }

                    _label_002B2E3C:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        bool _label_002B2E60 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (_label_002B2E60)
                        {
                            goto _label_002B2E68;
                        }

                        int _label_002B2E68 = 1;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        if (_label_002B2E68 != 0)
                        {
                            goto _label_002B2E68;
                        }

                    _label_002B2E50:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        bool _label_002B2EB4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (_label_002B2EB4)
                        {
                            goto _label_002B2E68;
                        }

                        int _label_002B2EBC = 1;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (_label_002B2EBC != 0)
                        {
                            goto _label_002B2E68;
                        }
                    }

                // The fourth case and out-of-range kinds pass 0.
                _label_002B2E64:
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_002974B8 receives the object at offset 576, the word at offset 8 of the
                // second argument, and sp as a record whose words at 0, 4 and 12 hold the selected
                // value, 0 and 1. Afterwards, offset 184 of that object is cleared, whereas the
                // second build path sets it to 1.
                _label_002B2E68:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    ctx->SetU64(31, 0x002B2E88ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    sub_002974B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 184u, ctx->GetU32(0));
                }

                // sub_00179280 is called on sp+16, the 48-byte stack region that is later copied
                // into a newly allocated object.
                ctx->SetU64(31, 0x002B2E98ul);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_00179280(ctx, ram);
                // Fills stack fields: sp+20 = 0, sp+24 = first argument, sp+28 = 2883584 - 2136 =
                // 2881448, and sp+36 = first argument + 596. After sub_001D9E90 runs (its argument
                // is the word at offset 20 of the second argument), its result goes to sp+44 and a
                // zero byte to sp+48.
                ctx->SetS32(3, 2883584);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->SetS32(3, ctx->GetS32(3) + -2136);
                ctx->SetS32(2, ctx->GetS32(18) + 596);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(18));
                ctx->SetU64(31, 0x002B2EBCul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                sub_001D9E90(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
                ctx->SetU64(31, 0x002B2EC8ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(0));
                sub_00177FC8(ctx, ram);
                // Register 16 is read back from sp+20 after the calls and serves as the bit index
                // below. Register 17 is overwritten with the result of sub_00177FC8, so from here
                // on, offsets 44 and 60 through register 17 refer to that returned object.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B2EDCul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00178038(ctx, ram);
                // A zero result from sub_00178038 skips the bit test and takes the no-insert path,
                // which returns 0. Otherwise the bit (1 << (index & 31)) & 255 is tested in the
                // byte at offset 60; for index 3 the bit is 8. If the bit is already set, nothing
                // is inserted. An index of 8 or more makes the bit 0, so the insert path is taken.
                bool _label_002B2F58 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!_label_002B2F58)
                {
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(16) & 31u)));
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                    ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                    bool _label_002B2F68 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    if (_label_002B2F68)
                    {
                        goto _label_002B2F04;
                    }
                }

                int _label_002B2F60 = 1;
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (_label_002B2F60 != 0)
                {
                    goto _label_002B2FBC;
                }

            // Insert path. Register 20 = 1 becomes the return value, and the byte with the new bit
            // added is stored at offset 60. sub_003C03B0 is called with 48, and its result is
            // passed to sub_00179280 and then used as the copy destination.
            _label_002B2F04:
                ctx->SetS32(20, 1);
                ctx->SetS32(4, 48);
                ctx->SetU64(31, 0x002B2F14ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(2));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002B2F1Cul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00179280(ctx, ram);
                // The word at offset 16 of the new object is saved at sp+64 before the 48-byte
                // copy from sp+16 and written back after it. Every other byte of the first 48
                // comes from the stack object, while offset 16 keeps its value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(6, (int)(ctx->GetU32(16) << 3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                // Each LoadDoubleLeft/Right pair moves one unaligned 8-byte doubleword. Registers
                // 3, 4, 5 and 7 carry bytes 0 to 31, then registers 3 and 4 carry bytes 32 to 47.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 63u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 56u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                // The new object's first word and its address form an 8-byte pair at sp+80. That
                // pair is stored at index*8 past the array pointer read from offset 44 of the
                // looked-up object; for index 5, the slot is 40 bytes past that pointer.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(5));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            // Shared tail of the first build path. Register 2 takes register 20, so the method
            // returns 1 when an entry was inserted and 0 otherwise. The value 4915200 + 5848 =
            // 4921048 is stored at sp+32, inside the stack object, before the common epilogue.
            _label_002B2FBC:
                ctx->SetS32(3, 4915200);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 5848);
                int _label_002B2FC8 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                if (_label_002B2FC8 != 0)
                {
                    goto _label_002B3250;
                }

            // Second build path, parallel to the first but using an 80-byte object at sp and a
            // record at sp+64. Its inner switch (base 5046272 - 10576 = 5035696) leaves its value
            // in register 2 rather than register 3.
            _label_002B2FD0:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(2, (ctx->GetU64(3) < (ulong)5) ? 1ul : 0ul);
                    bool _label_002B2FDC = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5046272);
                    if (!_label_002B2FDC)
                    {
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + -10576);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint _switch_033d5 = ctx->GetU32(4);
                        if (_switch_033d5 <= 2830356u)
                        {
                            switch (_switch_033d5)
                            {
                                case 2830340u: goto _label_002B3004;
                                case 2830356u: goto _label_002B3014;
                            }
                        }
                        else
                        {
                            switch (_switch_033d5)
                            {
                                case 2830376u: goto _label_002B3028;
                                case 2830396u: goto _label_002B303C;
                            }
                        }

                        RuntimeDispatcher.JumpIndirect(_switch_033d5, ctx, ram);
                        return;

                    // The result of sub_002E8AE0 is already in register 2. This case loads the
                    // object at offset 576 itself and enters after the shared reload.
                    _label_002B3004:
                        ctx->SetU64(31, 0x002B300Cul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        sub_002E8AE0(ctx, ram);
                        int _label_002B300C = 1;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                        if (_label_002B300C != 0)
                        {
                            goto _label_002B3044;
                        }

                    _label_002B3014:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        bool _label_002B301C = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (_label_002B301C)
                        {
                            goto _label_002B3040;
                        }

                        int _label_002B3024 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        if (_label_002B3024 != 0)
                        {
                            goto _label_002B3040;
                        }

                    _label_002B3028:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        bool _label_002B3030 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (_label_002B3030)
                        {
                            goto _label_002B3040;
                        }

                        int _label_002B3038 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (_label_002B3038 != 0)
                        {
                            goto _label_002B3040;
                        }
                    }

                _label_002B303C:
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                _label_002B3040:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                // Makes the same sub_002974B8 call as the first path, with the value at sp+0, 0 at
                // sp+4 and 1 at sp+12. Afterwards, offset 184 of the object at 576 is set to 1
                // from register 16.
                _label_002B3044:
                    ctx->SetS32(16, 1);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetU64(31, 0x002B3060ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                    sub_002974B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 576u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 184u, ctx->GetU32(16));
                }

                // sub_00179B48 runs on the stack object at sp. Its fields then get sp+4 = 0, sp+8
                // = first argument, sp+12 = 2883584 - 2088 = 2881496, sp+20 = first argument +
                // 596, sp+28 = the result of sub_001D9E90, and a zero byte at sp+32.
                ctx->SetU64(31, 0x002B3070ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00179B48(ctx, ram);
                ctx->SetS32(3, 2883584);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->SetS32(3, ctx->GetS32(3) + -2088);
                ctx->SetS32(2, ctx->GetS32(18) + 596);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
                ctx->SetU64(31, 0x002B3094ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                sub_001D9E90(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                ctx->SetU64(31, 0x002B30A0ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32u, (byte)ctx->GetU32(0));
                sub_00177FC8(ctx, ram);
                // Register 19 reloads sp+4 as the bit index. Register 18 is overwritten with the
                // result of sub_00177FC8, which ends its use as the first argument; the same bit
                // test as the first path follows.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B30B4ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00178038(ctx, ram);
                bool _label_002B30B8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!_label_002B30B8)
                {
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 60u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(19) & 31u)));
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                    ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                    bool _label_002B30CC = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    if (_label_002B30CC)
                    {
                        goto _label_002B30E0;
                    }
                }

                // No-insert path, returning 0. Register 17 is set to sp+64 here, as on the insert
                // path, so the call after the join gets the same argument on both outcomes.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                int _label_002B30D8 = 1;
                ctx->SetS32(17, ctx->GetS32(29) + 64);
                if (_label_002B30D8 != 0)
                {
                    goto _label_002B31E4;
                }

            // Insert path. It allocates through sub_003C03B0 with 80, runs sub_00179B48 on the
            // result, and keeps the new object in register 16.
            _label_002B30E0:
                ctx->SetS32(20, 1);
                ctx->SetS32(4, 80);
                ctx->SetU64(31, 0x002B30F0ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60u, (byte)ctx->GetU32(2));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002B30F8ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00179B48(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(29) + 64);
                // Offset 16 is saved at sp+112 and restored after the copy. The other fields keep
                // their own widths: doublewords at 0 to 23 and 52 to 59, words at 24, 28, 36, 44,
                // 48 and 60, a byte at 32 and a halfword at 40.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(4, ctx->GetS32(16) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 16u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(6));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32u, (byte)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 40u, (ushort)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 59u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 52u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 59u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 52u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(2));
                // sub_00248C08 receives the new object plus 64 in register 4 and sp+64 in register
                // 5. Words 68, 72 and 76 are then copied from the stack to the new object.
                ctx->SetU64(31, 0x002B319Cul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00248C08(ctx, ram);
                // Stores the pair (first word, object address) at index*8 past the array pointer
                // at offset 44 of the looked-up object, as in the first path. Here the index comes
                // from register 19.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(5, (int)(ctx->GetU32(19) << 3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 135u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 128u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
            // Both outcomes of the second path call sub_00248BE0 with sp+64 and 2. They then
            // return register 20 and store 4921048 at sp+16.
            _label_002B31E4:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B31F0ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(3, 4915200);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 5848);
                int _label_002B31FC = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                if (_label_002B31FC != 0)
                {
                    goto _label_002B3250;
                }

            // The three remaining kinds pass the two arguments, still in registers 18 and 17 on
            // this path, plus 1 in register 6, to a separate routine; its register 2 becomes this
            // method's result. Register 16 is restored before the jump, which therefore targets
            // the step after the shared reload.
            _label_002B3204:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B3214ul);
                ctx->SetS32(6, 1);
                sub_002B3658(ctx, ram);
                int _label_002B3214 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                if (_label_002B3214 != 0)
                {
                    goto _label_002B3254;
                }

            _label_002B321C:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B322Cul);
                ctx->SetS32(6, 1);
                sub_002B3FA0(ctx, ram);
                int _label_002B322C = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                if (_label_002B322C != 0)
                {
                    goto _label_002B3254;
                }

            _label_002B3234:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B3244ul);
                ctx->SetS32(6, 1);
                sub_002B4590(ctx, ram);
                int _label_002B3244 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                if (_label_002B3244 != 0)
                {
                    goto _label_002B3254;
                }
            }

            // Kinds outside 1 to 5 return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

    // Epilogue: registers 16 to 20 and 31 come back from the frame, and register 29 returns to its
    // entry value. Control then goes to the dispatcher with the restored return address.
    _label_002B3250:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
    _label_002B3254:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
