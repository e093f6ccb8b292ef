/*
 * Updates a record addressed by the first argument (register 4) from a descriptor addressed by the
 * second (register 5), as a translated guest routine working on the shared CpuContext registers
 * and emulated RAM. It writes a 64-bit value into a block whose address is read from record offset
 * 2152, packs several descriptor words into a bitfield there, looks up a table word by four of
 * those bits and copies more descriptor words into the record. A threshold test then either lets
 * the descriptor through or calls sub_00484B20 and sub_00471020 and continues only if register 16
 * is still nonzero. When the descriptor's word at offset 40 equals 1, it hands off to sub_0046DC78
 * or sub_0046CFF8 and marks the record at offsets 8, 192 and 2100.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_0046D288
        // Entry: 0046D288
        public static unsafe void sub_0046D288(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this guest entry address, the whole body is
            // skipped, so no registers or memory are touched.
            if (RuntimeDispatcher.CheckEntry(4641416u, ctx, ram))
                return;
            // Reserves a 400-byte frame; bytes 256 to 391 hold the saved registers 16 to 23 and
            // the return address at 384, and the low 256 bytes serve as the buffer handed to
            // sub_00484B20.
            ctx->SetS32(29, ctx->GetS32(29) + -400);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetU64(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetU64(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(18));
            // Register 19 keeps the descriptor and register 18 keeps the record across every call
            // below, since the argument registers are reused.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetU64(20));
            // Register 20 is the block pointer, and registers 21, 22 and 23 become its slots at
            // offsets 16, 24 and 32.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
            ctx->SetS32(21, ctx->GetS32(20) + 16);
            ctx->SetS32(22, ctx->GetS32(20) + 24);
            // A zero word at record offset 140 selects the simple path that copies descriptor
            // offset 24 straight into slot 16.
            bool fieldIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(23, ctx->GetS32(20) + 32);
            if (!(fieldIsZero)) {
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 24u));
                // A non-negative descriptor value is stored as is; a negative one means a value
                // must be computed from the record instead.
                if (!(ctx->GetS64(3) < (long)0)) {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(3));
                }
                else {
                    // If the record's word at 152 is also negative, the negative descriptor value
                    // is stored unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
                    if (ctx->GetS64(2) < (long)0) {
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(3));
                    }
                    else {
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 160u));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156u));
                        // Shifting left then arithmetically right by 32 sign-extends the low 32
                        // bits of the value read from offset 160.
                        ctx->SetU64(5, ctx->GetU64(5) << 32);
                        ctx->SetS64(5, ctx->GetS64(5) >> 32);
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144u));
                        // Register 16 ends as 1 only when the low bits of offset 160, offset 156
                        // and offset 144 are all set, otherwise 0.
                        ctx->SetU64(17, ctx->GetU64(5) & 1u);
                        ctx->SetU64(16, ctx->GetU64(16) & 1u);
                        ctx->SetU64(16, ctx->GetU64(17) & ctx->GetU64(16));
                        ctx->SetU64(2, ctx->GetU64(4) & 1u);
                        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
                        ctx->SetU64(16, ctx->GetU64(16) << 32);
                        ctx->SetS64(16, ctx->GetS64(16) >> 32);
                        // The return address is set to the guest address after the call, as a MIPS
                        // jal would, before running the callee inline.
                        ctx->SetU64(31, 4641568u);
                        ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                        sub_003595F8(ctx, ram);
                        // Shift left 31 then arithmetic right 32 yields the result halved: a
                        // return of 7 gives 3.
                        ctx->SetU64(2, ctx->GetU64(2) << 31);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
                        // The stored value is record word 152 plus the halved result plus the
                        // carry bit from register 16, e.g. 100 + 3 + 1 = 104.
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(20) + 16u, ctx->GetU64(3));
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144u));
                        ctx->SetU64(17, ctx->GetU64(17) & ctx->GetU64(2));
                        // The block pointer is reloaded after the call; if bit 0 of both offset
                        // 160 and offset 144 is set, the counter at offset 156 is incremented.
                        bool lowBitClear = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2152u));
                        if (!(lowBitClear)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156u));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156u, ctx->GetU32(2));
                        }
                    }
                }
            }
            else {
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 24u));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(3));
            }
            // A state of 2 at record offset 264 means a pending value at offset 256 may replace
            // what slot 16 received above.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
            ctx->SetS32(2, 2);
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
            }
            else {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 256u));
                // A negative pending value is ignored; otherwise it overwrites slot 16, the state
                // is cleared to 0 and offset 256 is reset to -1 so it is used once.
                if (ctx->GetS64(2) < (long)0) {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
                }
                else {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(2));
                    ctx->SetS32(2, -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 264u, ctx->GetU32(0));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU64(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
                }
            }
            // Register 8 holds the base address of a table of 32-bit words indexed below.
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60u));
            ctx->SetS32(8, ctx->GetS32(8) + 18888);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
            // Builds the packed word: offset 44 at bit 0, offset 48 at bit 3, offset 64 at bit 5,
            // offset 60 at bit 6, offset 56 at bit 7 and offset 52 at bit 8, combined by OR so
            // wider values overlap.
            ctx->SetU64(6, ctx->GetU64(6) << 5);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44u));
            ctx->SetU64(5, ctx->GetU64(5) << 6);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u));
            ctx->SetU64(2, ctx->GetU64(2) << 8);
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 32u));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
            ctx->SetU64(3, ctx->GetU64(3) << 3);
            ctx->SetU64(4, ctx->GetU64(4) << 7);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
            // Slot 24 receives the descriptor's 64-bit value at offset 32; slot 32 receives the
            // packed word.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(22), ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(23), ctx->GetU64(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 244u));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(20) + 32u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
            // Extracts bits 5 to 8 of the packed word as a 4-bit index; with words 44, 48, 64, 56
            // and 52 equal to 1 and 60 equal to 0 the packed word is 425 and the index is 13.
            ctx->SetU64(2, ctx->GetU64(2) << 27);
            ctx->SetS64(2, ctx->GetS64(2) >> 32);
            // Record word 152 takes the low 32 bits of slot 16, so the next call's computed value
            // builds on this one.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152u, ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(2) & 15u);
            // The index is scaled by 4 to address a word, and the word read is zero-extended
            // before being stored as 64 bits at record offset 160.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 224u, ctx->GetU32(3));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 160u, ctx->GetU64(4));
            // Descriptor words at offsets 68 through 88 are copied in order to record offsets 200
            // through 220, and offset 96 goes to record offset 228.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 228u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 68u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 204u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 216u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));
            // A nonzero limit at record offset 244 selects a two-part comparison; zero selects a
            // comparison against a product.
            bool limitIsZero = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 220u, ctx->GetU32(2));
            if (!(limitIsZero)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 240u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                // Register 16 starts at 0 and becomes 1 only if record word 240 is at least
                // descriptor word 4 and record word 244 is at least descriptor word 8, all
                // compared as signed values.
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u));
                bool belowMinimum = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(belowMinimum)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u));
                    ctx->SetU64(16, ctx->GetU64(2) ^ 1u);
                }
            }
            else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 248u));
                {
                    // The 32-bit operands are multiplied into 64 bits, then LO and HI get the
                    // sign-extended low and high halves as the MIPS mult instruction defines.
                    long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                }
                // Register 16 is 1 when record word 248 is at least the low 32 bits of the
                // product, e.g. 12 against 3 × 4 passes.
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u));
                ctx->SetU64(16, ctx->GetU64(2) ^ 1u);
            }
            bool rejected = false;
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
            }
            else {
                // On a failed check, register 6 holds an address passed with descriptor words 4
                // and 8, the frame base and the size 256 to sub_00484B20.
                ctx->SetS32(6, 5308416);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                ctx->SetS32(6, ctx->GetS32(6) + -30136);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4641968u);
                ctx->SetS32(5, 256);
                sub_00484B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4641980u);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // The frame buffer is then passed with the record to sub_00471020.
                sub_00471020(ctx, ram);
                // Register 16 was 0 when this branch was entered, so processing stops here unless
                // the callees left it nonzero.
                rejected = ctx->GetU64(16) == ctx->GetU64(0);
                // The return address is reloaded from the frame because the calls above overwrote
                // register 31.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
                if (!(rejected)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
                }
            }
            if (!(rejected)) {
                ctx->SetS32(2, 1);
                // Only a descriptor whose word at offset 40 equals 1 goes on to the handler calls
                // and state update.
                bool notModeOne = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
                if (!(notModeOne)) {
                    // A nonzero word at record offset 196 selects sub_0046DC78, zero selects
                    // sub_0046CFF8; both receive the record and the descriptor.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                    bool handlerIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!(handlerIsZero)) {
                        ctx->SetU64(31, 4642024u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0046DC78(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    }
                    else {
                        ctx->SetU64(31, 4642040u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0046CFF8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    }
                    ctx->SetS32(3, 2);
                    // If the record's state at offset 8 is not yet 2, it is set to 2 and offset
                    // 296 is copied into offset 192.
                    bool stateIsTwo = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(2, 1);
                    if (!(stateIsTwo)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192u, ctx->GetU32(2));
                        ctx->SetS32(2, 1);
                    }
                    // Register 2 is 1 on both paths, so record offset 2100 is always set to 1
                    // here.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 2100u, ctx->GetU32(2));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
                }
            }
            // Restores registers 16 to 23 from the frame; the return address was already reloaded
            // on every path that reaches this point.
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
            // The frame is released before the dispatcher continues at the guest address in
            // register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 400);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
