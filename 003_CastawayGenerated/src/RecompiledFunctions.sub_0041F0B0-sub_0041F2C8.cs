/*
 * Two routines append fixed-size records to a buffer owned by a structure, where the words at
 * offsets 1568 and 1572 act as start and write cursor. Before writing, each checks that the whole
 * record fits. If it does not, it calls sub_0041D198 and resets the start, the cursor and the
 * words at 1576 and 1580. It then writes a 16-byte header, a payload and a 16-byte trailer, moving
 * the cursor past each. sub_0041F0B0 builds its payload from a source block, copying some words
 * and negating others, and pads up to four three-word slots. sub_0041F2C8 makes a table-driven
 * indirect call and, when given a source, copies four quadwords. Both save their callee-saved
 * registers and return address in a stack frame and return through the runtime dispatcher.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the buffer-owning structure in a0 and a source block in a1. When a1 is zero it
        /// only runs the prologue and epilogue. Otherwise it appends 160 bytes: a 16-byte header, a
        /// 128-byte payload and a 16-byte trailer.
        /// </summary>
        public static void sub_0041F0B0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher's entry check reports true. The argument equals
            // the hex address in this routine's name, so the check is keyed to this entry point.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4321456u, ctx, ram)) return;
            // Reserves a 48-byte frame with s0 at sp+32, s1 at sp+16 and ra at sp+0. The epilogue
            // restores them from the same slots.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // s0 takes the source pointer from a1. Adding register 0, the MIPS zero register,
            // makes this a plain move.
            ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)(ctx->GetU64(31)));
            // The zero test is taken before s1 is set, which is harmless because it only reads s0.
            // A null source skips straight to the epilogue.
            var block_0041F0D0 = ctx->GetU64(16) == ctx->GetU64(0);
            // s1 keeps the structure pointer from a0 for the call to sub_0041D198 and every later
            // cursor access.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            
            if (!block_0041F0D0)
            {
                // Free-space check. Used bytes are the cursor (offset 1572) minus the start
                // (offset 1568), plus the 160 bytes this routine writes. For example, 16000 used
                // gives 16160, which is under 16337, so the record is appended in place. 16200
                // used gives 16360, which takes the reset path.
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1568))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 160));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 16337L) ? 1 : 0));
                
                var block_0041F194 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!block_0041F194)
                {
                    // The record fits, so v1 is the current write cursor, where the header goes.
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                }
                else
                {
                    // ra is set to the resume address before the direct call. a0 is untouched
                    // since entry, so sub_0041D198 receives the same structure pointer that s1
                    // holds.
                    ctx->SetU64(31, (ulong)(4321520));
                    Castaway.Generated.RecompiledFunctions.sub_0041D198(ctx, ram);
                    ctx->SetS32(2, (int)(1879048192));
                    ctx->SetS32(3, (int)(1));
                    ctx->SetS32(4, (int)(16368));
                    // After the call the structure is reinitialised: offset 1580 becomes 1 and
                    // offset 1576 becomes 16368. Start and cursor both take the same constant, so
                    // the used size is zero and the record then fits.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1580), (uint)(ctx->GetU32(3)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1568), (uint)(ctx->GetU32(2)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1576), (uint)(ctx->GetU32(4)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1572), (uint)(ctx->GetU32(2)));
                    // Reloads the reset cursor so that both branches leave the header address in
                    // v1.
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                }
                
                // The header has a constant with 8 OR'd in as word 0, zeros in words 1 and 2, and
                // a second constant with 32768 OR'd in as word 3.
                ctx->SetS32(2, (int)(268435456));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 8));
                ctx->SetS32(4, (int)(1812463616));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(2)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 32768));
                // The cursor is re-read from offset 1572 before each header store instead of being
                // kept in a register.
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), (uint)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), (uint)(ctx->GetU32(0)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), (uint)(ctx->GetU32(4)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                // The cursor advances by 144 (16-byte header plus 128-byte payload) before the
                // payload is filled. a1 = header + 16 is the payload base for every later store,
                // while v1 still holds the header address.
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 144));
                ctx->SetS32(5, (int)(ctx->GetS32(3) + 16));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1572), (uint)(ctx->GetU32(2)));
                
                // l.s $f0, 0x0(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // Payload words 0 to 2 are copied unchanged from source offsets 0, 4 and 8.
                // Payload word 3 is not written here.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x4(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f2, 0x8(s0)
                ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), (uint)(ctx->GetFpuBits(2)));
                
                // l.s $f0, 0x1c(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                // Payload bytes 16 to 63 take twelve negated floats in three groups of four. Each
                // group reads the source with a 24-byte stride. This first group reads offsets 28,
                // 52, 76 and 100 into payload bytes 16 to 31.
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 16), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x34(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 20), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f0, 0x4c(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76)));
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 24), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x64(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 100)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 28), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f0, 0x20(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
                // The second group reads source offsets 32, 56, 80 and 104, negated, into payload
                // bytes 32 to 47.
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 32), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x38(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 56)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 36), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f0, 0x50(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 40), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x68(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 104)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 44), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f0, 0x24(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36)));
                // The third group reads source offsets 36, 60, 84 and 108, negated, into payload
                // bytes 48 to 63.
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 48), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x3c(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 60)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 52), (uint)(ctx->GetFpuBits(1)));
                
                // l.s $f0, 0x54(s0)
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84)));
                ctx->F[0] = Castaway.Core.Ps2Float.Neg(ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 56), (uint)(ctx->GetFpuBits(0)));
                
                // l.s $f1, 0x6c(s0)
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 108)));
                ctx->F[1] = Castaway.Core.Ps2Float.Neg(ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 60), (uint)(ctx->GetFpuBits(1)));
                // The slot count is read from source offset 240. a2 counts copied slots and is
                // zeroed even when the loop is skipped, so a count of zero or below leaves all
                // four slots to the padding loop.
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 240))));
                var block_0041F1C4 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                
                if (!block_0041F1C4)
                {
                    // a0 walks three-word source entries starting at offset 16 with a stride of
                    // 24. a3 is the payload offset of the current slot, starting at 64 with a
                    // stride of 16.
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 16));
                    ctx->SetS32(7, (int)(64));
                    
                    while (true)
                    {
                        // l.s $f0, 0x0(a0)
                        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        // Slot i lands at payload offset 64 + 16i and reads source offset 16 +
                        // 24i; for i = 2 that is payload +96 from source +64. Only three words per
                        // slot are written, and the fourth is left as it was.
                        ctx->SetS32(3, (int)(ctx->GetS32(5) + ctx->GetS32(7)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 16));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(0)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                        
                        // l.s $f0, 0x4(a0)
                        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(0)));
                        
                        // l.s $f1, 0x8(a0)
                        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), (uint)(ctx->GetFpuBits(1)));
                        // The count at source offset 240 is re-read on every pass, so the loop
                        // stops once a2 is no longer below the value then in memory. The a0 step
                        // after the test runs on both outcomes.
                        ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 240))));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1 : 0));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                        var block_0041F288 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (!block_0041F288)
                            break;
                    }
                }
                
                // Pads the payload to four slots by clearing every 16-byte slot not yet copied.
                // With two copied, the slots at payload +96 and +112 are zeroed; with four or
                // more, nothing is padded.
                ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 4L) ? 1 : 0));
                block_0041F1C4 = ctx->GetU64(2) == ctx->GetU64(0);
                // The byte offset of the first unfilled slot is a2 times 16; the branch adds 64 to
                // reach the slot area.
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(6)) << 4));
                
                if (!block_0041F1C4)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 64));
                    ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                    
                    while (true)
                    {
                        // OR of register 0 with itself gives a zero quadword, written with one
                        // 128-bit store per slot.
                        ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(0));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetVec(2));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 4L) ? 1 : 0));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                        var block_0041F2B8 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (!block_0041F2B8)
                            break;
                    }
                }
                
                // The trailer goes at the already advanced cursor. Word 0 is a constant and words
                // 1 and 2 are zero. Word 3 is the word at the fixed address 4849664 + 16508,
                // shifted right by 3 and OR'd with a constant; for example, a stored 4096
                // contributes 512.
                ctx->SetS32(6, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                ctx->SetS32(2, (int)(4849664));
                ctx->SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16508))));
                ctx->SetS32(3, (int)(268435456));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetU32(3)));
                ctx->SetS32(5, (int)(335544320));
                ctx->SetS32(4, (int)((uint)(ctx->GetU32(4)) >> 3));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | ctx->GetU64(5)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), (uint)(ctx->GetU32(0)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), (uint)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), (uint)(ctx->GetU32(4)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1572))));
                // Advancing the cursor 16 past the trailer completes the 160 bytes checked for at
                // the start.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1572), (uint)(ctx->GetU32(2)));
            }
            
            // This epilogue is shared with the null-source path. It restores s0, s1 and ra from
            // their slots, frees the frame and hands the return address to the dispatcher.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the structure in a0, an optional quadword source in a1, a selector in t1 and a
        /// value in a2. With a null source it makes one indirect call, and only for selector 0 or
        /// 1. Otherwise it makes an indirect call and then appends a 96-byte record.
        /// </summary>
        public static void sub_0041F2C8(CpuContext* ctx, byte* ram)
        {
            // The same entry check as above, keyed by this routine's own address.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4321992u, ctx, ram)) return;
            // Sets up a 64-byte frame with ra at sp+0, s2 at +16, s1 at +32 and s0 at +48. s0
            // holds the structure from a0, and s2 holds the source from a1.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            var block_0041F2E0 = ctx->GetU64(18) != ctx->GetU64(0);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)(ctx->GetU64(31)));
            
            if (!block_0041F2E0)
            {
                // Null-source path. A t1 selector of 0 or 1 leads to one indirect call; any other
                // value returns without further work.
                var block_0041F338 = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(1));
                var block_0041F308 = !block_0041F338 && ctx->GetU64(9) == ctx->GetU64(2);
                
                if (block_0041F338 || block_0041F308)
                {
                    // The word at s0+96 points to a table. Its signed halfword at 312 is added to
                    // s0 to form the call's a0, and its word at 316 is the call target. a1 is 768
                    // for selector 1 and 640 for selector 0.
                    ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
                    if (block_0041F308)
                        ctx->SetS32(5, (int)(768));
                    else
                        ctx->SetS32(5, (int)(640));
                    
                    ctx->SetS32(4, (int)((short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 312)))));
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 316))));
                    var dispatch_target_0041F350 = ((uint)(ctx->GetU32(3)));
                    // ra holds the resume address passed along with the dispatcher's indirect
                    // call.
                    ctx->SetU64(31, (ulong)(4322080));
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(dispatch_target_0041F350, ctx, ram);
                }
                
                // This path restores s0 here; the other branch restores it at its own end. Both
                // paths share the restore of s1, s2 and ra below.
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            else
            {
                // Non-null path. a1 and s1 start at zero, so a selector other than 0 or 1 passes
                // a1 = 0 to the call, and trailer word 3 then holds only its constant.
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                var block_0041F3AC = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                var block_0041F39C = false;
                
                if (!block_0041F3AC)
                {
                    ctx->SetS32(2, (int)(1));
                    block_0041F39C = ctx->GetU64(9) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(4849664));
                    
                    if (block_0041F39C)
                    {
                        // For selector 1, a2 is stored at s0+496, v1 takes the word at 4849664 +
                        // 16516, and a1 is 256.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 496), (uint)(ctx->GetU32(6)));
                        ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16516))));
                        ctx->SetS32(5, (int)(256));
                    }
                    else
                    {
                        // For any selector other than 0 or 1, v0 goes straight to the table
                        // pointer, while a1 and s1 stay zero.
                        ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)(4849664));
                    // For selector 0, a2 is stored at s0+492, v1 takes the word at 4849664 +
                    // 16520, and a1 is 128.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 492), (uint)(ctx->GetU32(6)));
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16520))));
                    ctx->SetS32(5, (int)(128));
                }
                
                if (block_0041F3AC || block_0041F39C)
                {
                    // For selectors 0 and 1, s1 keeps that word shifted right by 3 for the trailer
                    // built after the call; for example, 1024 gives 128. v0 then loads the table
                    // pointer.
                    ctx->SetS32(17, (int)((uint)(ctx->GetU32(3)) >> 3));
                    ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
                }
                
                // Uses the same table as the null-source path but the entry at 304 (signed
                // halfword offset) and 308 (target). a0 becomes s0 plus the offset, and a1 carries
                // 128, 256 or 0 depending on the selector.
                ctx->SetS32(4, (int)((short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 304)))));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 308))));
                var dispatch_target_0041F40C = ((uint)(ctx->GetU32(3)));
                ctx->SetU64(31, (ulong)(4322176));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(dispatch_target_0041F40C, ctx, ram);
                // The space check covers the 96 bytes written below: an 80-byte header plus four
                // quadwords, and a 16-byte trailer. It runs after the call and reads the cursor
                // from s0+1572. For example, 16300 used gives 16396, which is not under 16337, so
                // the buffer is reset first.
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1568))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 96));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 16337L) ? 1 : 0));
                
                var block_0041F45C = ctx->GetU64(2) == ctx->GetU64(0);
                if (!block_0041F45C)
                {
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                }
                else
                {
                    // The indirect call setup overwrote a0, so s0 is copied back into it before
                    // sub_0041D198. The reset that follows stores the same values as in
                    // sub_0041F0B0.
                    ctx->SetU64(31, (ulong)(4322212));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    Castaway.Generated.RecompiledFunctions.sub_0041D198(ctx, ram);
                    ctx->SetS32(2, (int)(1879048192));
                    ctx->SetS32(3, (int)(1));
                    ctx->SetS32(4, (int)(16368));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), (uint)(ctx->GetU32(3)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), (uint)(ctx->GetU32(2)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1576), (uint)(ctx->GetU32(4)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                }
                
                // This header ORs 4 into word 0 and uses a different word-3 constant from
                // sub_0041F0B0, again with 32768 OR'd in.
                ctx->SetS32(2, (int)(268435456));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 4));
                ctx->SetS32(4, (int)(1812201472));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(2)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 32768));
                // a1 walks the source, and a2 = 4 is the quadword count for the copy loop.
                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)(4));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), (uint)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), (uint)(ctx->GetU32(0)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), (uint)(ctx->GetU32(4)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                // The cursor jumps 80 bytes past the header start, and v1 moves to the payload at
                // header + 16.
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 80));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), (uint)(ctx->GetU32(2)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                
                while (true)
                {
                    // Copies four 128-bit quadwords (64 bytes) from the source to payload offsets
                    // 0 to 48. The test follows the decrement, so with a count of 4 the body runs
                    // exactly four times.
                    ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetVec(2));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                    var block_0041F500 = ctx->GetS64(6) > 0L;
                    if (!block_0041F500)
                        break;
                }
                
                // The trailer goes at the advanced cursor. Word 0 is a constant, words 1 and 2 are
                // zero, and word 3 is s1 OR'd with a constant; s1 is zero unless the selector was
                // 0 or 1.
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                ctx->SetS32(2, (int)(268435456));
                ctx->SetS32(5, (int)(335544320));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(2)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) | ctx->GetU64(5)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), (uint)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), (uint)(ctx->GetU32(0)));
                ctx->SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), (uint)(ctx->GetU32(5)));
                ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572))));
                // The final 16-byte advance brings the total to the 96 bytes checked for.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), (uint)(ctx->GetU32(2)));
                // Restores s0 for this path, matching the restore at the end of the null-source
                // branch.
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            
            // The shared epilogue brings back s1, s2 and ra from their slots and releases the
            // 64-byte frame before returning through the dispatcher.
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
