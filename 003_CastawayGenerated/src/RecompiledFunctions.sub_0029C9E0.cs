/*
 * Updates an object whose address arrives in register 4, using a record whose address arrives in
 * register 5, working only through ctx registers and the ram image. Register 29 acts as the stack
 * pointer, 31 as the return address, 4 to 7 carry call arguments, and 2 carries results. If the
 * object's word at offset 332 is nonzero, the method only compares the object against the record
 * and, on any difference, stores the record address at offset 160 before returning. Otherwise it
 * rebuilds the object's state, computes float fields, calls a chain of helpers, and sets offsets
 * 332 and 136 to 1, so the next call takes the compare-only path.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0029C9E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before the stack frame exists,
        // so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x29c9e0, ctx, ram)) return;
        // Opens a 112-byte frame: six 128-bit saved registers go at offsets 16 to 96 and the
        // 64-bit return address at 0, all reloaded in the epilogue before register 29 is moved
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + (-112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 0 is treated throughout as zero, so adding it copies: register 17 keeps the
        // object and register 18 the record across every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        {
            // With a nonzero record, sub_00261F98 is asked about the record's field at +44, and a
            // zero result ends the method with no changes.
            bool __cond = ((ctx->GetU64(18) == ctx->GetU64(0)) ? true : false);
            // The return address is saved before the first call can overwrite register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!__cond) {
                ctx->SetU64(31, 0x29ca14);
                ctx->SetS32(4, ctx->GetS32(18) + 44);
                sub_00261F98(ctx, ram);
                bool __found = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                // Register 16 is reloaded here because L_SCULPTURE_5 skips the reload done at
                // L_SCULPTURE_4.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                if (__found) goto L_SCULPTURE_5;
            }
        }
        // A zero word at +332 skips the whole comparison and falls through to the full rebuild
        // below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 332u)));
        {
            bool __cond = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
            // Register 5 is set before the branch because the first sub_00261DA0 call uses it as
            // its second argument.
            ctx->SetS32(5, ctx->GetS32(18) + 44);
            if (!__cond) {
                // Register 7 is built in two steps, -65536 then OR 65535, so its low 32 bits are
                // all set. Register 6 is zero.
                ctx->SetS32(7, -65536);
                ctx->SetS32(4, ctx->GetS32(17) + 284);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x29ca3c);
                ctx->SetU64(7, ctx->GetU64(7) | 65535);
                // Each of the four sub_00261DA0 calls pairs an object field with a record field:
                // (284,44), (292,52), (296,56) and (300,60). Any nonzero result counts as a
                // difference.
                sub_00261DA0(ctx, ram);
                {
                    bool __same = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                    if (!__same) {
                        // On any difference the record address is stored at +160 and the method
                        // exits through L_SCULPTURE_4, skipping the rebuild.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(7, -65536);
                ctx->SetS32(4, ctx->GetS32(17) + 292);
                ctx->SetS32(5, ctx->GetS32(18) + 52);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x29ca5c);
                ctx->SetU64(7, ctx->GetU64(7) | 65535);
                sub_00261DA0(ctx, ram);
                {
                    bool __same = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(7, -65536);
                ctx->SetS32(4, ctx->GetS32(17) + 296);
                ctx->SetS32(5, ctx->GetS32(18) + 56);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x29ca7c);
                ctx->SetU64(7, ctx->GetU64(7) | 65535);
                sub_00261DA0(ctx, ram);
                {
                    bool __same = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(7, -65536);
                ctx->SetS32(4, ctx->GetS32(17) + 300);
                ctx->SetS32(5, ctx->GetS32(18) + 60);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x29ca9c);
                ctx->SetU64(7, ctx->GetU64(7) | 65535);
                sub_00261DA0(ctx, ram);
                {
                    bool __same = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                // These three checks compare a stored word against an address inside the record,
                // not against a value loaded from it. For example, +304 must equal the record
                // address plus 92, and +308 and +312 must equal plus 108 and plus 124.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 304u)));
                ctx->SetS32(2, ctx->GetS32(18) + 92);
                {
                    bool __same = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 308u)));
                ctx->SetS32(2, ctx->GetS32(18) + 108);
                {
                    bool __same = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 312u)));
                ctx->SetS32(2, ctx->GetS32(18) + 124);
                {
                    bool __same = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                // These compare loaded values: the object's +172 with the record's word at +4, and
                // the object's +168 with the record's first word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 172u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                {
                    bool __same = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
                    if (!__same) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                        goto L_SCULPTURE_4;
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                {
                    bool __same = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    // When every check matches, the method returns without writing +160. A
                    // mismatch on the last check writes +160 unconditionally and also returns.
                    if (__same) goto L_SCULPTURE_5;
                }
                {
                    bool __always = ((1 != 0 ? true : false));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(18));
                    if (__always) goto L_SCULPTURE_5;
                }
            }
        }
        // Registers 21, 19 and 20 are saved registers, so these base values survive the many calls
        // below. Registers 21 and 19 serve as bases for the later +19760 and +10540 lookups.
        ctx->SetS32(21, 5308416);
        ctx->SetS32(20, ctx->GetS32(17) + 128);
        ctx->SetS32(19, 4784128);
        ctx->SetS32(6, 2);
        ctx->SetS32(4, ctx->GetS32(17) + 388);
        ctx->SetS32(3, ctx->GetS32(17) + 376);
        ctx->SetS32(2, ctx->GetS32(17) + 364);
        // Register 5 counts 2, 1, 0 and the loop continues while it stays at or above zero, so the
        // body runs three times. It stores the value 2 into three consecutive words in each of the
        // arrays at +364, +376 and +388.
        ctx->SetS32(5, 2);
        bool sculpture_go;
        do {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(6));
            ctx->SetS32(5, ctx->GetS32(5) + (-1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(6));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(6));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            sculpture_go = ctx->GetS64(5) >= 0;
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (sculpture_go);
        // Clears +160, +304 and +308 and copies the record's word at +4 into +180. After this, the
        // next compare pass no longer matches on +304 or +308 until they are set again.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 304u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 308u), ctx->GetU32(0));
        ctx->SetU64(31, 0x29cb5c);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 180u), ctx->GetU32(2));
        sub_002BB960(ctx, ram);
        ctx->SetU64(31, 0x29cb64);
        sub_00177FC8(ctx, ram);
        // A zero result from sub_00177FC8 skips the whole lookup block. Register 4 is preset to
        // the object for sub_0029E448 in case that block does not run.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        {
            bool __cond = ((ctx->GetU64(16) == ctx->GetU64(0)) ? true : false);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!__cond) {
                ctx->SetU64(31, 0x29cb78);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00178030(ctx, ram);
                bool __none = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__none) {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x29cb8c);
                    ctx->SetS32(6, -1);
                    // sub_00177F18 is called with the value from sub_00177FC8, zero, and -1. A
                    // nonzero result is then used as a receiver for an indirect call.
                    sub_00177F18(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool __empty = ((ctx->GetU64(5) == ctx->GetU64(0)) ? true : false);
                    if (!__empty) {
                        // The word at +104 of the result points to a table. Its signed 16-bit
                        // entry at +128 adjusts the receiver, and its word at +132 is the call
                        // target. For example, a result of 0x1000 and an entry of -8 pass 0xFF8 in
                        // register 4.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 104u)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 128u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 132u)));
                        uint sculpture_indget3 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x29cbac);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(sculpture_indget3, ctx, ram);
                    }
                }
                // The calls above overwrite register 4, so it is set back to the object for
                // sub_0029E448.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
        }
        ctx->SetU64(31, 0x29cbb8);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0029E448(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(21) + 19760);
        // A nonzero word at +896 from the register 21 base stores the same preset FPU value at
        // both +320 and +324, because the jump lands on the +324 store.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 896u)));
        {
            bool __cond = ((ctx->GetU64(3) == ctx->GetU64(0)) ? true : false);
            if (__cond) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 24u)));
            }
            else {
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                bool __always = ((1 != 0 ? true : false));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 320u), ctx->GetFpuBits(0));
                if (__always) goto L_SCULPTURE_2;
            }
        }
        // When the record's word at +24 equals -1, a global word is converted instead of the
        // record's own value.
        ctx->SetS32(2, (-1));
        bool sculpture_cond_flag = ((ctx->GetU64(3) == ctx->GetU64(2)) ? true : false);
        ctx->SetS32(2, 4849664);
        if (sculpture_cond_flag) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940636u));
            {
                // A word that reads as negative is converted as unsigned. It is halved with its
                // low bit kept for rounding, converted, then doubled. For example, 0x80000001
                // becomes 0x40000001, about 1073741825, and doubles to about 2147483650.
                bool __cond = ((ctx->GetS64(2) < 0 ? true : false));
                ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
                if (!__cond) {
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                }
                else {
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                }
            }
            // F[0] is loaded with a constant and multiplied by the converted value. The product is
            // written to both +320 and +324.
            ctx->SetS32(1, (981663744));
            ctx->SetU64(1, ctx->GetU64(1) | 4719);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            {
                bool __always = ((1 != 0 ? true : false));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                if (__always) goto L_SCULPTURE_1;
            }
        }
        // In this path the record's signed word at +24 is converted, and the constant goes into
        // F[1] before the multiply.
        ctx->SetFpuBits(0, ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(1, (981663744));
        ctx->SetU64(1, ctx->GetU64(1) | 4719);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        L_SCULPTURE_1:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 320u), ctx->GetFpuBits(0));
        L_SCULPTURE_2:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 324u), ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
        {
            bool __cond = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
            // Register 4 acts as a flag: it stays 0 only when both the word at +96 and the word at
            // +88 are zero. Otherwise it becomes 1 and sub_002806D8 is called.
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            if (!__cond) {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
                {
                    bool __unset = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    if (__unset) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 88u)));
                        bool __zero = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
                        if (__zero) goto L_SCULPTURE_3;
                    }
                }
                ctx->SetS32(4, 1);
                L_SCULPTURE_3: ;
                bool sculpture_call_flag = ((ctx->GetU64(4) == ctx->GetU64(0)) ? true : false);
                ctx->SetS32(5, 75);
                if (!sculpture_call_flag) {
                    // The flag in register 4 is then replaced by the first argument: the object's
                    // word at +16, with 75, the address of +88, and the object's word at +124.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetU64(31, 0x29cc98);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    sub_002806D8(ctx, ram);
                }
            }
        }
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x29cca4);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0029E188(ctx, ram);
        // Register 16 holds 1 from here on and is written as the set value into several fields
        // below.
        ctx->SetS32(16, 1);
        ctx->SetU64(31, 0x29ccb0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0029CD40(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(21) + 19760);
        ctx->SetS32(5, 54);
        ctx->SetU64(31, 0x29ccc0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 496u)));
        sub_00277070(ctx, ram);
        // This base is rebuilt from the same constant as register 21 rather than read from it.
        ctx->SetS32(3, 5308416);
        ctx->SetS32(3, ctx->GetS32(3) + 19376);
        ctx->SetU64(31, 0x29ccd0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 184u), ctx->GetU32(16));
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // sub_002800F0's result is passed straight on as the first argument to sub_00280418,
        // together with the object address plus 128.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x29cce4);
        ctx->SetS32(6, ctx->GetS32(6) + (-22200));
        sub_00280418(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 10540u)));
        {
            // When the word at +10540 is zero, sub_003C03B0 is called with 140 and its result is
            // passed to sub_00273678. Register 2 is then stored at +10540 and reread, so
            // sub_002737C8 always receives the stored word.
            bool __cond = ((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 10540u)));
            if (__cond) {
                ctx->SetU64(31, 0x29ccf8);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x29cd00);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 10540u), ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 10540u)));
            }
        }
        ctx->SetS32(5, -1367343104);
        ctx->SetU64(31, 0x29cd14);
        ctx->SetU64(5, ctx->GetU64(5) | 63784);
        sub_002737C8(ctx, ram);
        // Setting +332 to 1 makes the next call on this object take the compare-only path. Offset
        // 136 is set to 1 as well.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 332u), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 136u), ctx->GetU32(16));
        // Early exits from the compare path arrive here and still restore every saved register.
        L_SCULPTURE_4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        L_SCULPTURE_5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // The frame is released before OnReturn receives the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
