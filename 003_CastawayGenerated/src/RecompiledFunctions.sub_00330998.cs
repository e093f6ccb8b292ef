/*
 * Runs one update step for the object whose address arrives in emulated register 4, working only
 * through CpuContext registers and emulated RAM. It builds a 352-byte stack frame and saves
 * registers 16–22, 31 and FPU register 20. It skips all work when bit 35 of the 64-bit word at
 * object+1264 is set or the pointer at object+912 is zero. Otherwise it reads signed 16-bit values
 * and flag masks from the object at object+912, compares one of them with the copy kept at
 * object+1292, and picks helper calls and virtual calls whose targets are read from tables in
 * memory. Later stages walk a node list at object+1376, set or clear bit 33 of the same 64-bit
 * word, and transform 64-byte blocks copied from object+272 before passing them on. Every path
 * ends in the shared epilogue, which restores the saved registers and passes register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx holds the emulated register file and ram is the base of emulated memory; every
        /// address below is a 32-bit emulated address resolved through Ps2Memory. As the code uses
        /// them, arguments go out in registers 4–7 (and 8), integer results come back in register 2
        /// and float results in FPU register 0, register 29 is the stack pointer (sp below) and
        /// register 0 always reads as zero.
        /// </summary>
        public static unsafe void sub_00330998(CpuContext* ctx, byte* ram)
        {
            // CheckEntry sees the entry address before any register is touched. When it returns
            // true the method leaves at once, before the frame is built, so there is nothing to
            // restore.
            if (RuntimeDispatcher.CheckEntry(0x00330998u, ctx, ram)) return;
            // 0xFFFFFEA0 read as a signed 32-bit value is −352, so sp drops by 352 bytes; the
            // epilogue adds the same 352 back. Every sp-relative offset used below, 0 through 339,
            // lies inside this frame.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFEA0u));
            // 0x8000 shifted left by 20 gives 0x0000_0008_0000_0000, a mask with only bit 35 set.
            // It is ANDed below with the 64-bit word at r17+1264.
            ctx->SetU64(3, ctx->GetU64(0) | 32768ul);
            ctx->SetU64(3, ctx->GetU64(3) << 20);
            // Registers 16–22 are saved as full 128-bit values at sp+224 through sp+335, register
            // 31 as 64 bits at sp+208 and FPU register 20 at sp+336, because the body reuses all
            // of them. The epilogue reloads them from the same offsets, so the two lists must stay
            // in step.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetVec(16));
            // Register 17 keeps the incoming register 4 value for the whole body. Every offset
            // written as r17+N in these comments is relative to this object.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(20));
            // Only bit 35 of the 64-bit word at r17+1264 matters here. If it is set, the whole
            // body is skipped and control falls straight to the epilogue.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 1264u)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool l_00330af8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The epilogue does not restore register 16. Instead it is reloaded from its save slot
            // at sp+320 here and again just before each later jump to the epilogue, so any new
            // exit path must also reload it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
            if (!l_00330af8)
            {
                // The pointer at r17+912 is tested for zero, but register 4 gets pointer+132
                // either way; a zero pointer skips all the work. Every sub_00215868 call in this
                // method takes pointer+132 in register 4 and a small integer in register 5 (1, 0,
                // 35, 34, 2 and 3 appear). It returns an address whose signed 16-bit contents are
                // then read.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                bool l_00330ae8 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                if (!l_00330ae8)
                {
                    // Before each direct call, register 31 is loaded with the emulated address
                    // that follows that call site. The callee receives its return address the same
                    // way this method receives its own, which it passes to OnReturn at the end.
                    ctx->SetU64(31, 3344880ul);
                    ctx->SetS32(5, 1);
                    sub_00215868(ctx, ram);
                    // The signed 16-bit value behind the returned address is sign-extended and
                    // stored as a word at r17+1312. sub_00254078 then runs on the pointer reread
                    // from r17+912.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    ctx->SetU64(31, 3344896ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1312u, ctx->GetU32(3));
                    sub_00254078(ctx, ram);
                    // This copy runs only when sub_00254078 returns non-zero and the pointer at
                    // r17+1388 is set. It copies the four quadwords at that pointer +272 through
                    // +319 to sp+0 through sp+63. The final stage passes sp itself in register 6,
                    // so this block must stay untouched until then.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1388u)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            // Register 4 moves forward by 272 after the first load, so the
                            // following +16, +32 and +48 reads address pointer+288, +304 and +320.
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 272u)));
                            ctx->SetS32(4, ctx->GetS32(4) + 272);
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetVec(3));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 32u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(3));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(2));
                        }
                    }
                    ctx->SetU64(31, 3344960ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    // sub_00253730 takes the r17+912 pointer, and its result stays in register 16.
                    // A zero result skips every virtual call in this chain and only reloads the
                    // +912 pointer for the next stage.
                    sub_00253730(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    }
                    else
                    {
                        // Virtual call: the word at object+80 points to a table. The signed
                        // halfword at table+176 is added to the object address to form the
                        // register 4 argument, and the word at table+180 is the target given to
                        // CallIndirect. Every CallIndirect in this method uses this layout:
                        // halfword adjustment at table+N, target word at table+N+4.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                        uint l_00330b90 = ctx->GetU32(2);
                        ctx->SetU64(31, 3344992ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(l_00330b90, ctx, ram);
                        // The virtual call result goes to register 18. The next step needs it
                        // non-zero and needs bit 6 (value 64) set in its word at +916.
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 916u)));
                            ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                            }
                            else
                            {
                                // sub_00253730 is called again, this time with the register 16
                                // result as its argument. The word at +236 of what it returns is
                                // passed to sub_001DA268.
                                ctx->SetU64(31, 3345028ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00253730(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 3345044ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u)));
                                    sub_001DA268(ctx, ram);
                                    bool l_00330bf0 = ctx->GetU64(2) == ctx->GetU64(0);
                                    // Register 5 = sp+64 is the second argument of the virtual
                                    // call through slot 248 below. The three words read back from
                                    // sp+64, +68 and +72 after that call come from this area.
                                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                                    if (!l_00330bf0)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248u)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252u)));
                                        uint l_00330c08 = ctx->GetU32(3);
                                        ctx->SetU64(31, 3345072ul);
                                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(l_00330c08, ctx, ram);
                                        // The 64-byte block at r17+272 is copied to sp+80 through
                                        // sp+143. Then the first three words of its last quadword
                                        // (sp+128, +132, +136) are replaced with the words at
                                        // sp+64, +68 and +72. sp+80 is passed in register 5 to the
                                        // slot-128 call of the table at r17+0.
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 272u)));
                                        ctx->SetS32(4, ctx->GetS32(17) + 272);
                                        // FPU registers 0 and 1 carry raw 32-bit words here; this
                                        // copy does no arithmetic.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                        ctx->SetS32(7, ctx->GetS32(29) + 128);
                                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(2));
                                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(3));
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 32u)));
                                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(2));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
                                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(3));
                                        // This store overwrites the first word of the quadword
                                        // just written to sp+128, so it must come after that
                                        // Write128. The same holds for the +4 and +8 stores
                                        // through register 7 = sp+128.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72u)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(0));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 128u)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132u)));
                                        uint l_00330ca8 = ctx->GetU32(2);
                                        ctx->SetU64(31, 3345160ul);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(l_00330ca8, ctx, ram);
                                    }
                                    // Every branch of the chain above reaches this point with
                                    // register 4 reloaded from r17+912, ready for the +132
                                    // adjustment below.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                }
                            }
                        }
                    }
                    // Register 5 is 0 here. The returned signed halfword goes to register 20 and
                    // is compared with the word at r17+1292. Once the sub_0034C3F8 check is done,
                    // this method writes register 20 into r17+1292, so the next run compares
                    // against it.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345176ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1292u)));
                    bool l_00330d04 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    // 0x4A0000 in register 19 is a base address. Adding 4294946268, which wraps to
                    // −21028 (0x5224), makes the later loads read the word at 0x49ADDC.
                    ctx->SetS32(19, 4849664);
                    // When the value equals the stored one, the word at (r17+912)+292 decides what
                    // happens. If it is non-zero, r17+1472 is cleared and control joins
                    // label_00330d38. If it is zero, sub_00245680(pointer, 56) is called, and a
                    // clear bit 1 (value 2) in its result jumps to label_00330d3c instead.
                    if (!l_00330d04)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 292u)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1472u, ctx->GetU32(0));
                            goto label_00330d38;
                        }
                        ctx->SetU64(31, 3345216ul);
                        ctx->SetS32(5, 56);
                        sub_00245680(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                        bool l_00330cf8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(19, 4849664);
                        if (l_00330cf8)
                        {
                            goto label_00330d3c;
                        }
                    }
                    // Reached when the value changed, or when bit 1 of the sub_00245680 result was
                    // set. r17+1472 is zeroed on every path into label_00330d38.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1472u, ctx->GetU32(0));
                    label_00330d38:;
                    // sub_00334530 gets the object, the new halfword value in register 5 and the
                    // word at 0x49ADDC in register 6. Its result, kept in register 18, is the
                    // record that the following helper calls receive in register 5.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294946268u)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345248ul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00334530(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345272ul);
                    // The unsigned test 0 < value yields 1 exactly when the record's +8 word is
                    // non-zero. For example, 0 gives 0 and 7 gives 1. Register 21 keeps this flag,
                    // which gates the sub_0040DD78 call after label_00330ef4 and the list stage
                    // later.
                    ctx->SetU64(21, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    sub_00330748(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345284ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00330898(ctx, ram);
                    // The word at r17+1504 must be non-zero to go on. When it is zero, register 16
                    // is reloaded and control jumps straight to the epilogue, skipping every later
                    // stage.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1504u)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
                        goto label_00332568;
                    }
                    // A zero word at r17+1500 also ends the method, through label_00330d98, which
                    // reloads register 16. When both words are non-zero, both are cleared before
                    // the work below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1500u)));
                    bool l_00330d5c = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (l_00330d5c)
                    {
                        goto label_00330d98;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1504u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1500u, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // The word at r17+1344 is XORed with the record's first word, then tested as
                    // unsigned 0 < x. Register 16 gets 1 exactly when the two words differ: 5 ^ 5
                    // = 0 gives 0, and 5 ^ 6 = 3 gives 1. The flag is computed before sub_0034C428
                    // and tested after it.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1344u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                    ctx->SetU64(16, ctx->GetU64(16) ^ ctx->GetU64(2));
                    ctx->SetU64(31, 3345340ul);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(0) < ctx->GetU64(16) ? 1 : 0));
                    sub_0034C428(ctx, ram);
                    bool l_00330d8c = ctx->GetU64(16) == ctx->GetU64(0);
                    // 0x590000 minus 16576 (0x40C0) gives 0x58BF40. It is passed in register 4
                    // together with the record's first word and 1.
                    ctx->SetS32(4, 5832704);
                    if (!l_00330d8c)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                        ctx->SetS32(4, ctx->GetS32(4) + -16576);
                        ctx->SetU64(31, 3345364ul);
                        ctx->SetS32(6, 1);
                        sub_0040DD78(ctx, ram);
                    }
                    // sub_00331488 runs on every path through this stage, before the flag test
                    // that splits it in two.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345376ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00331488(ctx, ram);
                    // Bit 0 of the flags returned by sub_00245680(pointer, 56) picks the branch.
                    // If set, the path after this if/else runs, starting with the register 5 = 35
                    // halfword. If clear, the sub_003F3608 path runs, and it always ends by
                    // jumping to label_00330ef4.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    ctx->SetU64(31, 3345388ul);
                    ctx->SetS32(5, 56);
                    sub_00245680(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    }
                    else
                    {
                        // Two chained pointers are checked: the word at (r17+912)+232 leads to a
                        // block whose +192 word must be non-zero, and that word's +32 word must be
                        // non-zero too. Register 22 is loaded from the record's +8 word first, so
                        // it holds a value however this path exits.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 232u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
                        bool l_00330dd0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                        if (l_00330dd0)
                        {
                            goto label_00330ef4;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
                        bool l_00330dec = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(17) + 924);
                        if (l_00330dec)
                        {
                            goto label_00330ef4;
                        }
                        // sub_003F3608 and sub_003F3470 both take r17+924 and 131072 (0x20000).
                        // The float the first leaves in FPU register 0 is converted to a 32-bit
                        // integer with CvtWS and kept in register 19. The second one's register 2
                        // result becomes register 4 for the comparison below.
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(31, 3345444ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003F3608(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
                        ctx->SetS32(19, (int)ctx->GetFpuBits(1));
                        ctx->SetU64(31, 3345464ul);
                        ctx->SetS32(5, 131072);
                        sub_003F3470(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // If r17+1292 still differs from register 20, sub_00331F90 runs with third
                        // argument 0. If they match and the word at (r17+912)+292 is non-zero, a
                        // signed compare decides: register 19 < register 4 passes 0, otherwise 1
                        // is passed. For example, 3 < 7 passes 0, while 9 < 7 is false and passes
                        // 1. If that word is zero, 0 is passed.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1292u)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 292u)));
                            bool l_00330e58 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(4) ? 1 : 0));
                            if (!l_00330e58)
                            {
                                bool l_00330e5c = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if (l_00330e5c)
                                {
                                    goto label_00330e70;
                                }
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 3345516ul);
                                ctx->SetS32(6, 1);
                                sub_00331F90(ctx, ram);
                                goto label_00330ef4;
                            }
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                        label_00330e70:;
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3345540ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00331F90(ctx, ram);
                        goto label_00330ef4;
                    }
                    // Reached when bit 0 was set. The halfword for register 5 = 35 and the word at
                    // 0x49ADDC go to sub_00334348 with the object; register 19 still holds
                    // 0x4A0000 on this path. The result is kept in register 22 for the call after
                    // label_00330ef4.
                    ctx->SetS32(5, 35);
                    ctx->SetU64(31, 3345560ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345576ul);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294946268u)));
                    sub_00334348(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345592ul);
                    ctx->SetS32(5, 56);
                    sub_00245680(ctx, ram);
                    // Bit 2 (value 4) of a fresh sub_00245680(pointer, 56) result picks the
                    // branch. If set, sub_00331F90 runs with third argument 1, followed by
                    // sub_002543E0(pointer, 4, 0). If clear, sub_00331F90 runs with 0 and nothing
                    // else.
                    ctx->SetU64(2, ctx->GetU64(2) & 4ul);
                    bool l_00330f00 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!l_00330f00)
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3345616ul);
                        ctx->SetS32(6, 1);
                        sub_00331F90(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        ctx->SetS32(5, 4);
                        ctx->SetU64(31, 3345632ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002543E0(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3345652ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00331F90(ctx, ram);
                    }
                    label_00330ef4:;
                    // Register 21 gates this call. 0x580000 plus 21856 (0x5560) gives 0x585560 as
                    // the first argument. Register 22 is the second: the record's +8 word on the
                    // bit-0-clear path, or the sub_00334348 result on the other.
                    bool l_00330efc = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(4, 5767168);
                    if (!l_00330efc)
                    {
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        ctx->SetU64(31, 3345676ul);
                        ctx->SetS32(6, 1);
                        sub_0040DD78(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345688ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0034C460(ctx, ram);
                    // sub_0034C460 always runs with the object and record. sub_0034C3F8 runs only
                    // when the word at r17+1408 is non-zero; register 5 is set to the record
                    // beforehand so both calls receive it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1408u)));
                    bool l_00330f40 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!l_00330f40)
                    {
                        ctx->SetU64(31, 3345708ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0034C3F8(ctx, ram);
                    }
                    // l_00330f50 is the constant 1, so this jump is always taken. The
                    // label_00330d3c block below is entered only through its explicit goto.
                    // Register 20 is stored into r17+1292 before the jump, which is the value the
                    // next comparison reads.
                    int l_00330f50 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1292u, ctx->GetU32(20));
                    if (l_00330f50 != 0)
                    {
                        goto label_00330fb0;
                    }
                    // Reached when the halfword value is unchanged, the (r17+912)+292 word is zero
                    // and bit 1 of the sub_00245680 flags is clear. Here sub_00334530 gets the
                    // stored value from r17+1292 and 1 as its third argument, instead of the
                    // 0x49ADDC word. Register 18 starts at 0 as the default third argument for
                    // sub_00331F90.
                    label_00330d3c:;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1292u)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 3345736ul);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00334530(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // Virtual call on the r17+912 object, whose address is held in register 5,
                    // through slot 424 of the table at its +80. If the call returns non-zero,
                    // register 18 is replaced by the 0/1 flag for "the +8 word of the sub_00334530
                    // result is non-zero"; otherwise it stays 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 80u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 424u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 428u)));
                    uint l_00335090 = ctx->GetU32(2);
                    ctx->SetU64(31, 3345764ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(l_00335090, ctx, ram);
                    bool l_003350a0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!l_003350a0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                        ctx->SetU64(18, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3345796ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00331F90(ctx, ram);
                    // Register 21 is set from the +8 word of this path's record, the same way as
                    // on the main path, so the list stage below sees an equivalent flag on both
                    // paths.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    ctx->SetU64(21, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    label_00330fb0:;
                    // Registers 18 and 19 both point at r17+1376. Its word at +0 chooses which of
                    // the two stages below runs, +4 holds the first node and +8 is rechecked
                    // before each node. Each node holds an item at +0 and the next node at +4.
                    // sub_00115A88(item, 3) runs only for non-zero items while the +8 word is
                    // non-zero, and sub_003DD0C0(r17+1376) follows the walk.
                    ctx->SetS32(18, ctx->GetS32(17) + 1376);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
                    bool l_00330fc4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!l_00330fc4)
                    {
                        // 0x8000 shifted left by 18 gives 0x2_0000_0000, bit 33 of the 64-bit word
                        // at r17+1264. When the +1376 word is non-zero, this stage works only if
                        // bit 33 is clear, the r17+912 pointer is set and the halfword for
                        // register 5 = 34 is non-zero. Any failed test goes to label_0033123c.
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 1264u)));
                        ctx->SetU64(16, ctx->GetU64(0) | 32768ul);
                        ctx->SetU64(16, ctx->GetU64(16) << 18);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(16));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                            goto label_0033123c;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        bool l_00331014 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        if (l_00331014)
                        {
                            goto label_003310a4;
                        }
                        ctx->SetU64(31, 3345864ul);
                        ctx->SetS32(5, 34);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                            goto label_0033123c;
                        }
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 1264u)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(16));
                        // Setting bit 33 here makes a later pass through this stage stop at the
                        // bit test above, until the other stage clears the bit again.
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 1264u, ctx->GetU64(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                            // Register 2 is reloaded from the +8 word on each pass, because the
                            // call can change register 2. The next-node pointer is read into
                            // register 16 before the call, and a node whose next pointer is zero
                            // ends the walk after it has been processed.
                            while (true)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                                bool l_00331084 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                if (!l_00331084)
                                {
                                    bool l_00331088 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                    if (!l_00331088)
                                    {
                                        ctx->SetU64(31, 3345932ul);
                                        ctx->SetS32(5, 3);
                                        sub_00115A88(ctx, ram);
                                    }
                                }
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                            }
                        }
                        ctx->SetU64(31, 3345952ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DD0C0(ctx, ram);
                        // l_003310a0 is the constant 1, so after the walk and sub_003DD0C0 control
                        // always goes to label_0033123c with the word at r17+916 loaded.
                        int l_003310a0 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                        if (l_003310a0 != 0)
                        {
                            goto label_0033123c;
                        }
                    }
                    // Entered only when the word at r17+1376 is zero. This stage needs bit 33 set,
                    // a zero halfword for register 5 = 34 (checked only when the +912 pointer is
                    // set) and register 21 equal to 0. Any failed test goes to label_0033123c with
                    // the word at r17+916 loaded.
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 1264u)));
                    ctx->SetU64(3, ctx->GetU64(0) | 32768ul);
                    ctx->SetU64(3, ctx->GetU64(3) << 18);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                        goto label_0033123c;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    bool l_003310d0 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                    if (!l_003310d0)
                    {
                        ctx->SetU64(31, 3346004ul);
                        ctx->SetS32(5, 34);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                            goto label_0033123c;
                        }
                    }
                    if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                        goto label_0033123c;
                    }
                    // The same list walk as above, with register 3 as the node pointer. Both
                    // branches leave register 3 at the next node, so a zero item only skips the
                    // call. Register 20 is repointed to r17+1344 for the steps after the walk.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
                    bool l_00331100 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(20, ctx->GetS32(17) + 1344);
                    if (!l_00331100)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                        while (true)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                            bool l_00331114 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                            if (!l_00331114)
                            {
                                bool l_00331118 = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                                if (l_00331118)
                                {
                                    goto label_00331120;
                                }
                                ctx->SetU64(31, 3346068ul);
                                ctx->SetS32(5, 3);
                                sub_00115A88(ctx, ram);
                            }
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            label_00331120:;
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                        }
                    }
                    ctx->SetU64(31, 3346088ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 1264u)));
                    // The mask starts as 0xBFFF0000 sign-extended to 64 bits. ORing with 0xFFFF
                    // gives 0xFFFFFFFFBFFFFFFF, shifting left by 3 gives 0xFFFFFFFDFFFFFFF8 and
                    // ORing with 7 gives 0xFFFFFFFDFFFFFFFF. The AND therefore clears only bit 33,
                    // the bit the other stage sets.
                    ctx->SetS32(3, unchecked((int)0xBFFF0000u));
                    ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                    ctx->SetU64(3, ctx->GetU64(3) << 3);
                    ctx->SetU64(3, ctx->GetU64(3) | 7ul);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 1264u, ctx->GetU64(2));
                    // This step runs only when the word at r17+1344+4 is non-zero. sub_003C03B0 is
                    // called with 20, its result is passed to sub_00123768, and that second result
                    // stays in register 16.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                        goto label_0033123c;
                    }
                    ctx->SetU64(31, 3346136ul);
                    ctx->SetS32(4, 20);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3346144ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00123768(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The 64-byte block at r17+272 is copied to sp+64 through sp+127 and passed in
                    // register 5 to sub_00123788. The call also receives the sub_00123768 result
                    // in register 4, r17+1344 in register 6 and zero bits in FPU register 12.
                    ctx->SetS32(7, ctx->GetS32(17) + 272);
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 272u)));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(2));
                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(7) + 16u)));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(7) + 32u)));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(7) + 48u)));
                    ctx->SetU64(31, 3346204ul);
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(2));
                    sub_00123788(ctx, ram);
                    // A non-zero sub_00123788 result sends the register 16 value to sub_003DCF30
                    // together with r17+1376. A zero result calls sub_00115A88(value, 3) instead,
                    // but only when the value is non-zero. Either way, the word at r17+916 is
                    // loaded before label_0033123c.
                    bool l_00331204 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!l_00331204)
                    {
                        ctx->SetU64(31, 3346220ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DCF30(ctx, ram);
                        int l_00331214 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                        if (l_00331214 != 0)
                        {
                            goto label_0033123c;
                        }
                    }
                    bool l_00331220 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!l_00331220)
                    {
                        ctx->SetU64(31, 3346244ul);
                        ctx->SetS32(5, 3);
                        sub_00115A88(ctx, ram);
                    }
                    label_003310a4:;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                    label_0033123c:;
                    // Bit 6 (value 64) of the word at r17+916 gates everything up to the
                    // sub_0034C820/sub_00332748 choice. 0x510000 plus 4294944388, which wraps to
                    // −22908 (0x597C), reads the word at 0x50A684. That word is passed to
                    // sub_00255750 with the halfword for register 5 = 2.
                    ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                    bool l_00331244 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!l_00331244)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944388u)));
                        ctx->SetS32(5, 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        ctx->SetU64(31, 3346284ul);
                        // Register 19 starts at 0, so every path to label_003315d0 that does not
                        // reload it ends in sub_00332748.
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                        ctx->SetU64(31, 3346296ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            // Bit 7 (value 128) of the word at r17+916 picks the first branch.
                            // Register 5 is 3 on entry to either branch.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                            bool l_00331298 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, 3);
                            if (!l_00331298)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                ctx->SetU64(31, 3346336ul);
                                ctx->SetS32(4, ctx->GetS32(4) + 132);
                                sub_00215868(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236u)));
                                ctx->SetU64(31, 3346348ul);
                                // The halfword for register 5 = 3 goes to register 18 and then to
                                // register 8, the fifth argument of the virtual call below. That
                                // call runs only if sub_001DA268, given the word at result+236,
                                // returns non-zero.
                                ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                                sub_001DA268(ctx, ram);
                                bool l_003312b8 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!l_003312b8)
                                {
                                    // The target object is reached through three pointers:
                                    // result+20, then +1828, then +1520, ending in register 9. The
                                    // call gets r17+1316 in register 5, sp+64 in register 6 and
                                    // sp+144 in register 7, and uses slot 200 of the table at
                                    // register 9's +0.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
                                    ctx->SetS32(16, ctx->GetS32(29) + 144);
                                    ctx->SetS32(6, ctx->GetS32(29) + 64);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1828u)));
                                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(17) + 1316);
                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1520u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0u)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 200u)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 204u)));
                                    uint l_00331394 = ctx->GetU32(3);
                                    ctx->SetU64(31, 3346404ul);
                                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(l_00331394, ctx, ram);
                                    // Bit patterns pass from integer register 1 through FPU
                                    // registers into memory: 0xBF800000 goes to sp+80, and
                                    // 1065353216 (0x3F800000) goes to sp+84 and sp+88.
                                    // sub_001757D0 then gets sp+144 in register 4 and sp+80 in
                                    // register 5.
                                    ctx->SetS32(1, unchecked((int)0xBF800000u));
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->SetS32(2, ctx->GetS32(29) + 80);
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 3346448ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                                    sub_001757D0(ctx, ram);
                                    // The sp+144 block goes to the slot-128 call of the table at
                                    // r17+0, the same slot the earlier sp+80 block was passed to.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 128u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 132u)));
                                    uint l_00331430 = ctx->GetU32(2);
                                    ctx->SetU64(31, 3346472ul);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(l_00331430, ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                    ctx->SetS32(5, 1);
                                    ctx->SetU64(31, 3346488ul);
                                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                                    sub_00215868(ctx, ram);
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                                    // 1061748736 ORed with 4059 forms a float bit pattern in FPU
                                    // register 0. The halfword for register 5 = 1 is converted
                                    // from int to float with CvtSW and multiplied by it. FPU
                                    // register 20 holds the product across sub_0035DAE0, which
                                    // gets the words at sp+68 in FPU 12 and sp+64 in FPU 13. Its
                                    // FPU 0 result is added, and the sum is stored at r17+1304.
                                    ctx->SetS32(1, 1061748736);
                                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->SetFpuBits(20, ctx->GetU32(3));
                                    ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
                                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                    ctx->SetU64(31, 3346532ul);
                                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                    sub_0035DAE0(ctx, ram);
                                    // In the PS2's little-endian layout, the byte at r17+917 holds
                                    // bits 8–15 of the word at r17+916, so register 19 becomes bit
                                    // 8 of that word. At label_003315d0 it picks sub_0034C820 if
                                    // set and sub_00332748 if clear.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 917u)));
                                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                                    ctx->SetU64(19, ctx->GetU64(2) & 1ul);
                                    // l_00331570 is the constant 1: this branch always jumps to
                                    // label_003315d0.
                                    int l_00331570 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1304u, ctx->GetFpuBits(20));
                                    if (l_00331570 != 0)
                                    {
                                        goto label_003315d0;
                                    }
                                }
                                // Reached when bit 7 was clear or sub_001DA268 returned zero. The
                                // virtual call through slot 176 of the table at result+80 is
                                // repeated several times below. Each time, if the call result's
                                // +968 pointer is non-zero, the word at its +24 is used; otherwise
                                // 0 is used.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                                uint l_00331590 = ctx->GetU32(2);
                                ctx->SetU64(31, 3346572ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(l_00331590, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 968u)));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
                                }
                                // A zero value skips to the slot-176 call at the end of this
                                // branch, with register 3 already holding the table. A non-zero
                                // value runs sub_00253708 on the r17+912 pointer and passes its
                                // result to sub_002537D0 together with the register 16 object.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 3346604ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                    sub_00253708(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3346616ul);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_002537D0(ctx, ram);
                                    // sp+64 through sp+75 is zeroed. Then the words at register 2
                                    // +24 and +28, as left after sub_002537D0, are each multiplied
                                    // by the 1031798784 bit pattern and stored at sp+64 and sp+68;
                                    // sp+72 stays zero.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
                                    ctx->SetS32(1, 1031798784);
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28u)));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                                    uint l_003316c0 = ctx->GetU32(2);
                                    ctx->SetU64(31, 3346680ul);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(l_003316c0, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 968u)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
                                    }
                                    // The +24 word is compared unsigned against 2. Values 0 and 1
                                    // pass register 5 = 0 to sub_003F4668, and 2 or more pass 1;
                                    // for example, 1 < 2 gives 0 and 5 < 2 gives 1. Both branches
                                    // repeat the slot-176 call first, because its result plus 924
                                    // is the first argument.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
                                    bool l_003316e8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u)));
                                    if (!l_003316e8)
                                    {
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                                        uint l_003316f8 = ctx->GetU32(2);
                                        ctx->SetU64(31, 3346724ul);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(l_003316f8, ctx, ram);
                                        ctx->SetS32(16, ctx->GetS32(29) + 80);
                                        int l_00331708 = 1;
                                        ctx->SetS32(5, 1);
                                        if (l_00331708 != 0)
                                        {
                                            goto label_00331750;
                                        }
                                    }
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                                    uint l_00331734 = ctx->GetU32(2);
                                    ctx->SetU64(31, 3346752ul);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(l_00331734, ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(29) + 80);
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    label_00331750:;
                                    ctx->SetS32(4, ctx->GetS32(2) + 924);
                                    ctx->SetU64(31, 3346772ul);
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003F4668(ctx, ram);
                                    // Take x, y, z as the words at sp+64, +68, +72 and row0, row1,
                                    // row2 as three floats each at sp+80, sp+96, sp+112. This
                                    // block computes x·row0 + y·row1 + z·row2 component by
                                    // component; for example, x=2, y=z=0 and row0=(1,3,5) give
                                    // (2,6,10). The result is stored at sp+144 through 152 and
                                    // again at sp+160 through 168.
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                    ctx->SetS32(2, ctx->GetS32(29) + 128);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84u)));
                                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88u)));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100u)));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104u)));
                                    ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
                                    ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72u)));
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
                                    ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 120u)));
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
                                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 116u)));
                                    ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(2));
                                    // The paired LoadDoubleLeft/LoadDoubleRight calls read 8 bytes
                                    // from sp+144 into register 3 whatever the alignment, and the
                                    // matching stores write them to sp+64. Together with the word
                                    // copied from sp+152 to sp+72, this moves the three-float
                                    // result over x, y and z.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 151u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 144u);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152u)));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
                                    // The moved vector is added to the words at sp+128, +132 and
                                    // +136, the last quadword of the block at sp+80. Register 5,
                                    // still sp+80, is then passed to the slot-128 call of the
                                    // table at r17+0.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72u)));
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(2));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 128u)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132u)));
                                    uint l_00331c44 = ctx->GetU32(3);
                                    ctx->SetU64(31, 3347004ul);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(l_00331c44, ctx, ram);
                                    // Register 19 is recomputed from bit 0 of the byte at r17+917,
                                    // as on the earlier branch. l_00331c54 is the constant 1, so
                                    // control always jumps to label_003315d0.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 917u)));
                                    int l_00331c54 = 1;
                                    ctx->SetU64(19, ctx->GetU64(2) & 1ul);
                                    if (l_00331c54 != 0)
                                    {
                                        goto label_003315d0;
                                    }
                                }
                                // Reached when the +24 word was zero. If the call result is
                                // non-zero and its word at +380 is non-zero, two virtual calls run
                                // on result+4 through slots 40 and 32 of the table at result+24;
                                // the first gets sp+64 in register 5.
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                                uint l_00331c78 = ctx->GetU32(2);
                                ctx->SetU64(31, 3347032ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(l_00331c78, ctx, ram);
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 380u)));
                                    bool l_00331c90 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                                    if (!l_00331c90)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24u)));
                                        ctx->SetS32(16, ctx->GetS32(18) + 4);
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
                                        uint l_00331ca4 = ctx->GetU32(2);
                                        ctx->SetU64(31, 3347080ul);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(l_00331ca4, ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24u)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                                        uint l_00331cb8 = ctx->GetU32(2);
                                        ctx->SetU64(31, 3347100ul);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(l_00331cb8, ctx, ram);
                                        // The word at sp+64 goes to r17+1316, the word at +20 of
                                        // the second call's result goes to r17+1324, and the word
                                        // at sp+68 goes to r17+1320. r17+1304 then gets the
                                        // halfword for register 5 = 1, converted to float, times
                                        // the same 1061748736|4059 pattern, plus the float at
                                        // result+1304. Register 19 stays 0 on this path.
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                        ctx->SetS32(3, ctx->GetS32(17) + 1316);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                                        ctx->SetS32(5, 1);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1316u, ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                                        ctx->SetU64(31, 3347144ul);
                                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                                        sub_00215868(ctx, ram);
                                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
                                        ctx->SetS32(1, 1061748736);
                                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                        ctx->SetFpuBits(2, ctx->GetU32(1));
                                        ctx->SetFpuBits(0, ctx->GetU32(3));
                                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1304u)));
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1304u, ctx->GetFpuBits(0));
                                    }
                                }
                            }
                        }
                        // Register 19 is 1 only on the two branches that read bit 0 of the byte at
                        // r17+917; sub_0034C820 runs then, and sub_00332748 otherwise. Both
                        // receive only the object.
                        label_003315d0:;
                        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 3347204ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0034C820(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(31, 3347220ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00332748(ctx, ram);
                        }
                    }
                    // Every path that did not exit early reaches this last stage. sub_00254078 on
                    // the r17+912 pointer decides whether it does any work.
                    ctx->SetU64(31, 3347228ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    sub_00254078(ctx, ram);
                    bool l_00331f60 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(17) + 272);
                    if (!l_00331f60)
                    {
                        // The zeroed words at sp+96 through 104 are copied with the unaligned
                        // double load/store pairs to sp+76 through 87, then to sp+64 through 75.
                        // This leaves two zero three-float vectors at sp+64 and sp+76. The order
                        // matters: the copy reads sp+96 before the Write128 of the r17+272 block
                        // overwrites sp+96 through 159.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
                        ctx->SetS32(16, ctx->GetS32(29) + 64);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
                        ctx->SetS32(19, ctx->GetS32(29) + 96);
                        ctx->SetS32(18, ctx->GetS32(17) + 924);
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 272u)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 83u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 76u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                        // sub_003EEFB8 gets r17+924, the block copy at sp+96, the zero area at
                        // sp+64 and 0. sp+64 is then passed to sub_00193108 with the object, and
                        // to sub_003C5AA0 with r17+336.
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(2));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(8) + 16u)));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(8) + 32u)));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(8) + 48u)));
                        ctx->SetU64(31, 3347360ul);
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(2));
                        sub_003EEFB8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3347372ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00193108(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3347384ul);
                        ctx->SetS32(5, ctx->GetS32(17) + 336);
                        sub_003C5AA0(ctx, ram);
                        // Runs only when the word at r17+1388 is non-zero. sub_00404108(r17+924,
                        // 0) returns a pointer whose 64 bytes replace the block at sp+96, and then
                        // the slot-192 call of the table at r17+0 runs.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1388u)));
                        bool l_00332258 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!l_00332258)
                        {
                            ctx->SetU64(31, 3347404ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00404108(ctx, ram);
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(3));
                            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(4));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(3));
                            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 48u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(4));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 192u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 196u)));
                            uint l_003322e4 = ctx->GetU32(2);
                            ctx->SetU64(31, 3347456ul);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(l_003322e4, ctx, ram);
                            // 131072 | 63144 = 0x2F6A8. With the call result added and then 176
                            // more, the three words read come from result+0x2F758, +0x2F75C and
                            // +0x2F760. They are stored at sp+160 through 168, the first two are
                            // added to the words at sp+144 and sp+148, and sp+152 is zeroed.
                            ctx->SetS32(3, 131072);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1388u)));
                            ctx->SetU64(3, ctx->GetU64(3) | 63144ul);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(7, ctx->GetS32(29) + 144);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 176u)));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 176);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(0));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                            ctx->SetU64(31, 3347544ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
                            // sub_00194188 gets the +1388 pointer, sp+96 and sp+144, and sp itself
                            // in register 6. sp points at the four quadwords copied from that
                            // pointer's +272 near the start of the method, when that copy ran.
                            sub_00194188(ctx, ram);
                        }
                    }
                    label_00330d98:;
                    // Both jumps to label_00330d98 land here, so register 16 is reloaded on every
                    // path that leaves through this point.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
                }
            }
            // Shared epilogue: registers 17–22, 31 and FPU 20 come back from their save slots;
            // register 16 was reloaded before reaching here. The 352-byte frame is then released,
            // and the restored register 31 is passed to OnReturn.
            label_00332568:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetS32(29, ctx->GetS32(29) + 352);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
