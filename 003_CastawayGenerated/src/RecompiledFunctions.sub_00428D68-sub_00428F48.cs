/*
 * Two routines operate on a register context (ctx) and a memory image (ram). They take arguments
 * in registers 4–7, save callee-saved registers 16–22 and return register 31 in a frame below
 * stack register 29, and normally finish through RuntimeDispatcher.OnReturn. sub_00428D68 fills a
 * structure pointed to by register 4: it records at +60/+64 whether register 6 was -1, and derives
 * code values for +52 and +56 from the words at +24 and +28. It then calls two entries of a table
 * reached through the +32 word and returns 1 or 0 in register 2. sub_00428F48 reads the same
 * offsets. When +60 is set it makes a single call to sub_0042C7B0; otherwise it rebuilds the
 * results held at +36 and +40 through sub_0042CD98 before calling sub_0042C7B0. Both routines map
 * the +28 word to the same code pairs and read a shared block at 5832704+20432.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the structure pointer in register 4, a block pointer in register 5, and either a
        /// value or -1 in register 6.
        /// </summary>
        public static void sub_00428D68(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports it has handled this entry address, the body is skipped;
            // nothing has been pushed yet, so the early return needs no cleanup.
            if (RuntimeDispatcher.CheckEntry(0x00428D68, ctx, ram)) return;
            // Reserves a 64-byte frame. The epilogue reads the same offsets (48, 32, 16) before
            // adding 64 back, so these offsets must stay in step.
            ctx->SetS32(29,(int)(ctx->GetS32(29)+-64));
            // -1 is the sentinel that register 6 is compared with below.
            ctx->SetS32(2, -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Adding register 0, used throughout as a zero source, copies register 4 into
            // callee-saved register 16 so it survives the calls; register 17 keeps register 5 the
            // same way.
            ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            bool c=ctx->GetU64(6)==ctx->GetU64(2);
            ctx->SetU64(17, ctx->GetU64(5)+ctx->GetU64(0));
            // If register 6 is not -1, it is stored at +64 and +60 becomes 1. If it is -1, only
            // +60 is written (with 0) and +64 keeps its old contents.
            if(!c)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(6));
                int d=1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(2));
                // d is always 1, so this jump always skips the zeroing store below.
                if(d != 0) goto L0;
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(0));
        L0:
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            // Register 31 is overwritten with a link value for the call; the incoming value was
            // saved at sp+16 and is restored before OnReturn.
            ctx->SetU64(31, (ulong)4361640);
            ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
            // Called with the structure pointer and the original register 5; its register-2 result
            // is discarded when register 2 is reset below.
            sub_004096C0(ctx, ram);
            ctx->SetS32(3,(int)(5832704));
            // The +24 word selects the first code pair; -1 means take the default word at
            // base+884, where base (register 6) is 5832704+20432.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5,(int)(ctx->GetS32(16)+52));
            // Register 7 points at the frame word sp+0, and register 8 keeps 5832704 for
            // rebuilding the base after L9.
            ctx->SetU64(7, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(3)+ctx->GetU64(0));
            ctx->SetS32(2, -1);
            bool e=!(ctx->GetU64(4)==ctx->GetU64(2));
            ctx->SetS32(6,(int)(ctx->GetS32(3)+20432));
            if(!e)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 884));
            }

            // Unsigned (value+1) < 5 accepts exactly -1..3: -1+1 = 0, and any other negative wraps
            // to a huge unsigned number. Out-of-range values go straight to L9 and leave +52 and
            // sp+0 unwritten.
            ctx->SetS32(3,(int)(ctx->GetS32(4)+1));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3)<(ulong)(long)5?1:0));
            bool f=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2,(int)(5242880));
            if(!f)
            {
                // Indexes a table of 32-bit targets at 5242880+11408 with (value+1)*4; for
                // example, value 2 gives offset 12.
                ctx->SetS32(3, (int)(ctx->GetU32(3)<<2));
                ctx->SetS32(2,(int)(ctx->GetS32(2)+11408));
                ctx->SetS32(3,(int)(ctx->GetS32(3)+ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The loaded target is matched against four known code addresses; any other value
                // is handed to RuntimeDispatcher.JumpIndirect, and this method returns straight
                // after.
                switch((uint)ctx->GetU64(4))
                {
                case 0x00428DF4:goto L1;
                case 0x00428E04:goto L2;
                case 0x00428E0C:goto L3;
                case 0x00428E18:goto L4;
                default:
                    RuntimeDispatcher.JumpIndirect((uint)ctx->GetU64(4), ctx, ram);
                    return;
                }
            // Each case writes one value to +52 (through register 5) and one to sp+0 (through
            // register 7): L1 gives 10 and 2, L2 gives 1 and 4, and L3 gives 0 and 4.
            L1:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 888));
                ctx->SetS32(2, 1);
                int g=1;
                ctx->SetS32(2,(int)(10));
                // g, h, i, j and the later single-letter ints are always 1, so each such goto is
                // unconditional and only chains the cases together.
                if(g != 0) goto L7;
            L2:
                int h=1;
                ctx->SetS32(2,(int)(1));
                if(h != 0) goto L5;
            L3:
                ctx->SetS32(2,(int)(4));
                int i=1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                if(i != 0) goto L8;
            // L4 chooses by the shared words. If base+888 holds 1, the pair is 49 and 4; otherwise
            // base+884 decides, giving 58 when it is 1 and 50 otherwise, each paired with 2.
            L4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 888));
                ctx->SetS32(3,(int)(1));
                if(!(ctx->GetU64(2)==ctx->GetU64(3)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 884));
                    goto L6;
                }

                ctx->SetS32(2,(int)(49));
            // Common tail for pairs ending in 4: stores register 2 at +52 and 4 at sp+0, then
            // jumps to L9.
            L5:
                ctx->SetS32(3,(int)(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                int j=1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
                if(j != 0) goto L9;
            L6:
                bool k=!(ctx->GetU64(2)==ctx->GetU64(3));
                ctx->SetS32(2,(int)(50));
                if(!k)
                {
                    ctx->SetS32(2,(int)(58));
                }

            // Common tail for pairs ending in 2; L8 alone is entered from L3 with register 2
            // already 4.
            L7:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                ctx->SetS32(2,(int)(2));
            L8:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            }

        // Second code pair, from the +28 word, goes to +56 and again to sp+0. Register 3, rebuilt
        // from register 8, equals the same base 5832704+20432.
        L9:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(3,(int)(ctx->GetS32(8)+20432));
            ctx->SetS32(5,(int)(ctx->GetS32(16)+56));
            bool l=ctx->GetU64(4)==ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0));
            // For a nonzero word, any value except -1, 1 and 2 writes nothing and reaches L14 with
            // register 2 loaded from +32.
            if(!l)
            {
                bool m=ctx->GetS64(4)>(long)0;
                ctx->SetS32(2, 1);
                if(!m)
                {
                    ctx->SetS32(2, -1);
                    // -1 maps to 49 with 4, the same as 1.
                    bool n=ctx->GetU64(4)==ctx->GetU64(2);
                    ctx->SetS32(2,(int)(49));
                    if(n) goto L11;
                    int o=1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    if(o != 0) goto L14;
                }

                // Register 2 is still 1 from before the sign test, so +28 == 1 goes to L10 for 49
                // with 4.
                bool p=ctx->GetU64(4)==ctx->GetU64(2);
                ctx->SetS32(2,(int)(2));
                if(p) goto L10;
                // Register 2 now holds 2, so this tests +28 == 2, which gives 48 with 4 via L12.
                bool q=ctx->GetU64(4)==ctx->GetU64(2);
                ctx->SetS32(2,(int)(48));
                if(q) goto L12;
                int r=1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                if(r != 0) goto L14;
            }

            // A zero word takes the default from base+884: 58 when it is 1, else 50, paired with
            // 2. For example, base+884 = 0 writes 50 to +56 and 2 to sp+0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 884));
            ctx->SetS32(2, 1);
            bool s=!(ctx->GetU64(3)==ctx->GetU64(2));
            ctx->SetS32(2,(int)(50));
            if(!s)
            {
                ctx->SetS32(2,(int)(58));
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
            ctx->SetS32(2,(int)(2));
            int t=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if(t != 0) goto L13;
        L10:
            ctx->SetS32(2,(int)(49));
        L11:
            ctx->SetS32(3,(int)(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            int u=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            if(u != 0) goto L13;
        L12:
            ctx->SetS32(3,(int)(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        L13:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        L14:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
            uint v=ctx->GetU32(3);
            ctx->SetU64(31, (ulong)4361976);
            ctx->SetS32(4,(int)(ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(v, ctx, ram);
            // sub_00429168 gets the structure pointer plus words +0, +4 and +24 of the register-5
            // block; its register-2 result decides this routine's return value.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(31, (ulong)4361996);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            sub_00429168(ctx, ram);
            bool w=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(5,(int)(ctx->GetS32(17)+12));
            // On a nonzero result, the entry at +32/+36 of the same object is called with block+12
            // in register 5, and register 2 becomes 1; otherwise register 2 is set to 0.
            if(!w)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                uint x=ctx->GetU32(3);
                ctx->SetU64(31, (ulong)4362024);
                ctx->SetS32(4,(int)(ctx->GetS32(16)+ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(x, ctx, ram);
                int y=1;
                ctx->SetS32(2,(int)(1));
                if(y != 0) goto L15;
            }

            ctx->SetU64(2, (ulong)(uint)(ctx->GetU64(0)+ctx->GetU64(0)));
        L15:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29,(int)(ctx->GetS32(29)+64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes a structure in register 4 that uses the offsets written by sub_00428D68.
        /// </summary>
        public static void sub_00428F48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00428F48, ctx, ram)) return;
            // The 176-byte frame holds the 128-bit saves of registers 16–22 at sp+160 down to
            // sp+64 and register 31 at sp+48. Scratch words from sp+0 to sp+36 serve as argument
            // blocks.
            ctx->SetS32(29,(int)(ctx->GetS32(29)+-176));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            // A nonzero +60 word, which sub_00428D68 sets when its register 6 was not -1, selects
            // the short path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
            bool f=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2,(int)(5832704));
            if(!f)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                // The second argument is +64 times 32; for example, +64 = 3 gives 96. The others
                // are the words at +44, +0 and +4.
                ctx->SetS32(5, (int)(ctx->GetU32(5)<<5));
                ctx->SetU64(31, (ulong)4362132);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                sub_0042C7B0(ctx, ram);
                int g=1;
                // Register 16 is restored before L4 on both paths, since L4 itself restores only
                // 17–22 and 31.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                if(g != 0) goto L4;
            }

            // -65536 sign-extends to all ones above bit 15, so OR-ing in 65535 leaves register 5
            // as -1 for the indirect call.
            ctx->SetS32(5, -65536);
            // Register 19 is the base 5832704+20432, and register 17 points 736 bytes into it;
            // both are callee-saved so they outlive the calls. Register 17's first word leads to a
            // table of offset/target entries.
            ctx->SetS32(19,(int)(ctx->GetS32(2)+20432));
            ctx->SetU64(22, ctx->GetU64(2)+ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 736));
            ctx->SetS32(17,(int)(ctx->GetS32(19)+736));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5)|(ulong)(long)65535));
            // For the entry at +16/+20, the signed offset is added to register 17 to form register
            // 4.
            ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint h=ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4362180);
            ctx->SetS32(4,(int)(ctx->GetS32(4)+ctx->GetS32(17)));
            RuntimeDispatcher.CallIndirect(h, ctx, ram);
            // A nonzero +36 word (and, below, +40) is passed with register 17 and 0 to
            // sub_0042D400, and the word is then zeroed.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            bool i=ctx->GetU64(5)==ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
            if(!i)
            {
                ctx->SetU64(31, (ulong)4362200);
                ctx->SetU64(6, (ulong)(uint)(ctx->GetU64(0)+ctx->GetU64(0)));
                sub_0042D400(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            if(ctx->GetU64(5)==ctx->GetU64(0))
            {
                // Both branches reload the table pointer, because the call in the else branch may
                // have changed register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 736));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
                ctx->SetU64(31, (ulong)4362228);
                ctx->SetU64(6, (ulong)(uint)(ctx->GetU64(0)+ctx->GetU64(0)));
                sub_0042D400(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 736));
            }

            // Keeping 2, 4 and 1 in callee-saved registers 20, 21 and 18 lets them serve as
            // comparison and stored values after the calls.
            ctx->SetS32(20, 2);
            ctx->SetS32(21, 4);
            ctx->SetS32(18, 1);
            // Calls the entry at +24/+28 of the same table, with register 17 adjusted by its
            // offset.
            ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint j=ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4362264);
            ctx->SetS32(4,(int)(ctx->GetS32(4)+ctx->GetS32(17)));
            RuntimeDispatcher.CallIndirect(j, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetU64(2, ctx->GetU64(20)+ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3,(int)(5242880));
            // The multiplier is 2 when +24 is zero and 4 for any other value, including -1.
            if(ctx->GetU64(4)!=0)
            {
                ctx->SetU64(2, ctx->GetU64(21));
            }

            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            { long _p=(long)ctx->GetS32(2)*(long)ctx->GetS32(5); ctx->LO=(ulong)(int)_p; ctx->HI=(ulong)(int)(_p>>32); ctx->SetS32(2,(int)_p); }
            ctx->SetS32(3,(int)(ctx->GetS32(3)+11432));
            // Block at sp: word 0 = multiplier*[+0]*[+4], words 4 and 8 = 0, words 12 and 16 = 1,
            // word 20 = 5242880+11432. For example, +24 = 0, +0 = 64 and +4 = 32 give 2*64*32 =
            // 4096.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(29)+ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            { long _p=(long)ctx->GetS32(2)*(long)ctx->GetS32(6); ctx->LO=(ulong)(int)_p; ctx->HI=(ulong)(int)(_p>>32); ctx->SetS32(2,(int)_p); }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
            ctx->SetU64(31, (ulong)4362336);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
            // Called with register 17 and the block address; its register-2 result fills the +36
            // slot cleared above.
            sub_0042CD98(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            // Bit 0 of the +8 word enables building a result for +40; when the bit is clear, +40
            // stays zero from the step above.
            ctx->SetU64(3, (uint)(ctx->GetU64(3)&1));
            bool k=ctx->GetU64(3)==ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(2));
            if(!k)
            {
                // Uses the same +28 mapping as sub_00428D68, but writes into sp+32 (code) and
                // sp+36 (multiplier). 0 gives 58 or 50 with 2, 1 and -1 give 49 with 4, 2 gives 48
                // with 4, and other values write neither word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                ctx->SetS32(4,(int)(ctx->GetS32(29)+32));
                bool l=ctx->GetU64(3)==ctx->GetU64(0);
                ctx->SetS32(5,(int)(ctx->GetS32(29)+36));
                if(!l)
                {
                    bool m=ctx->GetS64(3)>(long)0;
                    ctx->SetS32(2, -1);
                    if(!m)
                    {
                        bool n=ctx->GetU64(3)==ctx->GetU64(2);
                        ctx->SetS32(2,(int)(49));
                        if(n) goto L0;
                        int o=1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        if(o != 0) goto L3;
                    }

                    // Registers 18 and 20 hold 1 and 2, so these tests are +28 == 1 and +28 == 2.
                    bool p=ctx->GetU64(3)==ctx->GetU64(18);
                    ctx->SetS32(2,(int)(49));
                    if(p) goto L0;
                    bool q=ctx->GetU64(3)==ctx->GetU64(20);
                    ctx->SetS32(2,(int)(48));
                    if(q) goto L1;
                    int r=1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    if(r != 0) goto L3;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 884));
                bool s=!(ctx->GetU64(2)==ctx->GetU64(18));
                ctx->SetS32(2,(int)(50));
                if(!s)
                {
                    ctx->SetS32(2,(int)(58));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                ctx->SetS32(2,(int)(2));
                int t=1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                if(t != 0) goto L2;
            L0:
                ctx->SetS32(3,(int)(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                int u=1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                if(u != 0) goto L2;
            L1:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            L2:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            L3:
                ctx->SetS32(2,(int)(5242880));
                // Only block words 0 and 20 are rewritten: word 0 = [sp+36]*[+0]*[+4] and word 20
                // = 5242880+11448. For example, [sp+36] = 4, +0 = 64 and +4 = 32 give 8192.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetS32(2,(int)(ctx->GetS32(2)+11448));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // Register 22 + 20432 + 736 recomputes the address held in register 17.
                ctx->SetS32(4,(int)(ctx->GetS32(22)+20432));
                { long _p=(long)ctx->GetS32(3)*(long)ctx->GetS32(5); ctx->LO=(ulong)(int)_p; ctx->HI=(ulong)(int)(_p>>32); ctx->SetS32(3,(int)_p); }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
                ctx->SetS32(4,(int)(ctx->GetS32(4)+736));
                ctx->SetU64(5, ctx->GetU64(29)+ctx->GetU64(0));
                { long _p=(long)ctx->GetS32(3)*(long)ctx->GetS32(6); ctx->LO=(ulong)(int)_p; ctx->HI=(ulong)(int)(_p>>32); ctx->SetS32(3,(int)_p); }
                ctx->SetU64(31, (ulong)4362524);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
                sub_0042CD98(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
            }

            // Makes the final call to sub_0042C7B0. Its second argument is word +4 of the +36
            // result shifted right 8 bits without sign; for example, 2560 gives 10. The other
            // arguments match the short path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(31, (ulong)4362556);
            ctx->SetS32(5, (int)(ctx->GetU32(5)>>8));
            sub_0042C7B0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        L4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29,(int)(ctx->GetS32(29)+176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
