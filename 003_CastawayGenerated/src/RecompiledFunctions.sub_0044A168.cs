/*
 * Fills the 8-byte entry array at offset 20 of the object in register 4 from the object in
 * register 5, and returns at once when register 5 is zero. Registers follow the MIPS convention:
 * 29 is the stack pointer, 31 the return address, 4 to 8 the arguments, 2 the result and 0 always
 * zero. sub_003D9A80 is called on a block at the stack pointer, then sub_003C5DA8 checks the
 * source with 1 and 1. If that check returns zero, only sub_003D9AB0 closes the block. Otherwise
 * the byte size left by sub_003D9B48 at stack offset 16 is divided by 32 to give a record count. A
 * temporary buffer of 32-byte records is filled through the source's function table, the target
 * array is resized to match, and each record is repacked into one entry.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x0044A168
    /// </summary>
    public static unsafe void sub_0044A168(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, return before the frame
        // is pushed, so this routine changes no registers or stack.
        if (RuntimeDispatcher.CheckEntry(0x0044A168u, ctx, ram))
        {
            return;
        }

        // Reserve a 160-byte frame. Registers 16 to 18 are saved as 128-bit values at offsets 144,
        // 128 and 112, and the return address at 96. The epilogue reads them back from the same
        // offsets before popping the same 160 bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 16 keeps the source (second argument) and register 17 the target (first
        // argument) across the calls below, which is why those registers were saved first.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        {
            // A zero source skips all work and jumps to the epilogue. The return-address store on
            // the next line runs on both paths.
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
            if (!_cond)
            {
                // Each call first sets register 31 to a return address inside this routine, the
                // same way this routine's own epilogue passes register 31 to
                // RuntimeDispatcher.OnReturn.
                ctx->SetU64(31, 4497808ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9A80(ctx, ram);

                // Register 6 is built from an upper half plus an OR of the low 16 bits. The
                // resulting 32-bit constant is passed with the stack block, the source, and the
                // value 1 in both registers 7 and 8.
                ctx->SetS32(6, 1161887744);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | 21571ul);
                ctx->SetS32(7, 1);
                ctx->SetU64(31, 4497836ul);
                ctx->SetS32(8, 1);
                sub_003C5DA8(ctx, ram);

                // A zero result from sub_003C5DA8 leads only to sub_003D9AB0 with 2. Register 4 is
                // set to the stack pointer before the branch because both paths pass it.
                bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!_cond2)
                {
                    ctx->SetU64(31, 4497852ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 4497868ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D9B48(ctx, ram);

                    // sub_003D9B48 leaves a 32-bit size at stack offset 16. Its low 24 bits
                    // replace those of the target's word at offset 16, while that word keeps its
                    // top 8 bits. With 0x00FFFFFF in register 2 and 0xFF000000 in register 4, a
                    // stored 0xAB000000 and a size of 0x140 give 0xAB000140.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, 16711680);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetS32(4, (int)(-16777216));
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));

                    // A zero size leaves only the closing sub_003D9AB0 call. The merged word is
                    // written either way.
                    bool _cond3 = ctx->GetU64(6) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, (uint)(ctx->GetU32(3)));
                    if (!_cond3)
                    {
                        // A logical shift by 5 turns the byte size into a count of 32-byte
                        // records, so 320 bytes give 10. The words at stack offsets 32, 36 and 40
                        // are zeroed; the buffer's start and end pointers live at 32 and 36.
                        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, (uint)(ctx->GetU32(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (uint)(ctx->GetU32(0)));

                        // A size under 32 gives a zero count, and the buffer then stays empty with
                        // no call to sub_0044E9D0.
                        bool _cond4 = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, (uint)(ctx->GetU32(0)));
                        if (!_cond4)
                        {
                            // sub_0044E9D0 receives the buffer header at stack offset 32, zero,
                            // the record count and stack offset 64. Register 18 is set to the
                            // target's array header (target plus 20) here and in the other branch,
                            // because the resize below needs it on both paths.
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(29) + 64);
                            ctx->SetU64(31, 4497948ul);
                            ctx->SetS32(18, ctx->GetS32(17) + 20);
                            sub_0044E9D0(ctx, ram);
                        }
                        else
                        {
                            // The count is shifted back to bytes, negated twice and stored as the
                            // end at offset 36. The count is zero on this path, so the end stays
                            // equal to the start.
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 5);
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                            ctx->SetS32(18, ctx->GetS32(17) + 20);
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (uint)(ctx->GetU32(2)));
                        }

                        // This indirect call goes through the table that the source's word at
                        // offset 40 points to. The table's signed 16-bit field at 24 is added to
                        // the source to form register 4, and its word at 28 is the call target.
                        // The buffer start goes in register 5 and the byte size in register 6.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        {
                            uint _target = ctx->GetU32(2);
                            ctx->SetU64(31, 4498008ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                        }

                        // The target array's entry count, (end at +24 minus start at +20) >> 3, is
                        // compared unsigned with the buffer's record count, (end minus start) >>
                        // 5. Register 16 becomes records minus entries, so 10 records against 6
                        // entries gives 4.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(5));
                        ctx->SetS32(16, ctx->GetS32(2) >> 3);
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetS32(3, ctx->GetS32(3) >> 5);
                        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(3) ? 1u : 0u));

                        bool _cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(16));
                        if (!_cond5)
                        {
                            // When the array is too short, sub_0047C480 is called on stack offset
                            // 48 with zero and 8. sub_0044F098 then gets the array header, its
                            // current end, the shortfall and that stack address.
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4498068ul);
                            ctx->SetS32(6, 8);
                            sub_0047C480(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetU64(31, 4498088ul);
                            ctx->SetS32(7, ctx->GetS32(29) + 48);
                            sub_0044F098(ctx, ram);
                        }
                        else
                        {
                            // Otherwise the new end is the start plus the count times 8, so a
                            // start of 0x1000 with 3 records gives 0x1018. The loop only steps
                            // register 3 in 8-byte strides and writes nothing. The stored end then
                            // drops to the new end.
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
                            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u));

                            bool _cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                            if (!_cond6)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 8);
                                bool _loop;
                                do
                                {
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u));
                                    _loop = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                                } while (_loop);
                            }

                            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)(ctx->GetU32(2)));
                        }

                        // The buffer's records are recounted. With none, the copy loop is skipped
                        // and register 8, the index, stays zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 5);

                        bool _cond7 = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_cond7)
                        {
                            // Each 32-byte record i is repacked into 8-byte entry i: record byte
                            // 12 goes to entry byte 0, byte 13 to byte 1, a zero halfword to
                            // offset 2, and the word at 28 to offset 4. Record 2, for example, is
                            // read at the buffer start plus 64 and written at the array start plus
                            // 16. Pointers are reloaded after every store, and the count is
                            // recomputed each pass for a signed comparison with the index.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            bool _loop;
                            do
                            {
                                ctx->SetS32(7, (int)ctx->GetU32(8) << 5);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                ctx->SetS32(6, (int)ctx->GetU32(8) << 3);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 13u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1u, (byte)(uint)(ctx->GetU32(4)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (uint)(ctx->GetU32(4)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 12u));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)(uint)(ctx->GetU32(5)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2u, (ushort)(ctx->GetU32(0)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2) >> 5);
                                ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(2) ? 1u : 0u));
                                _loop = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            } while (_loop);

                            // Register 3 ends as the buffer start on both paths: it is reloaded
                            // here, or left over from the recount when the loop did not run.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        }

                        // This loop steps register 3 through the buffer in 32-byte strides up to
                        // its end without writing anything, while register 4 keeps the start.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u));

                        bool _cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!_cond8)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 32);
                            bool _loop;
                            do
                            {
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u));
                                _loop = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(3, ctx->GetS32(3) + 32);
                            } while (_loop);
                        }

                        // sub_003C0540 is called with the buffer start only when that start is
                        // non-zero. The zero-count path, whose start stays zero, therefore makes
                        // no call.
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 4498376ul);
                            sub_003C0540(ctx, ram);
                        }
                    }

                    // Both the zero-size path and the filled path close the stack block with
                    // sub_003D9AB0 and 2.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 4498388ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
            }
        }

        // The epilogue restores registers 16 to 18 and the return address from their entry
        // offsets, pops 160 bytes, and hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
