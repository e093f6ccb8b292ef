/*
 * Runs an eight-slot update pass over a guest object whose address arrives in register 4, with
 * register 18 holding that address throughout. The pass can stop early on any of several gates:
 * words at +0x88 and +0x8C of the object, a global word at 0x50A680 and the result of
 * sub_001DB320. Otherwise it may first clear the slot state. It then walks the eight slots, pacing
 * each with a countdown counter and moving a stored value toward a freshly computed one. It
 * finishes by reporting the smallest eligible slot through sub_002F61F8 and refreshing a cached
 * value at +0x188. Guest registers live in ctx and guest memory in ram, and the stack frame is
 * built and torn down by hand.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 5 is an optional value that, when nonzero, is written to +0x18C before anything
        /// else. Results leave through guest memory and the registers in ctx, not through a C#
        /// return value.
        /// </summary>
        public static unsafe void sub_002ABBE0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, the method returns at once,
            // before any stack frame exists.
            if (RuntimeDispatcher.CheckEntry(0x002ABBE0, ctx, ram)) return;
            // Reserves a 0x120-byte frame on the guest stack (register 29). Every later exit path
            // leaves through L2, which adds 0x120 back.
            ctx->SetS32(29,ctx->GetS32(29)+-0x120);
            // Saves callee-saved registers 16–23 and 30 as full 128-bit values, and register 31 as
            // 64 bits, so the epilogue can restore them exactly.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xF0, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x110, ctx->GetVec(16));
            ctx->SetU64(18,ctx->GetU64(4)+ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x100, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xE0, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xD0, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xC0, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xB0, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xA0, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x90, ctx->GetVec(30));
            var b=ctx->GetU64(5)==ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0x80, ctx->GetU64(31));
            // A zero register 5 leaves +0x18C untouched. A nonzero +0x18C makes the slot loop
            // ignore its counters and rewrite unchanged values, and the field is cleared again
            // after the loop.
            if(!b)
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x18C, ctx->GetU32(5));
            }
            // A zero word at +0x88 skips all work and exits through L1.
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x88)));
            var c=ctx->GetU64(2)==ctx->GetU64(0);
            // Register 16 is restored this early because the paths that exit from here on never
            // change it. Paths that do change it reload it at 49 or 407.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x110));
            if(!c)
            {
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x8C)));
            var d=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2,0x00510000);
            if(!d)
            {
            // The offset 0xFFFFA680 wraps in 32-bit addition, so the word is read from 0x510000 +
            // 0xFFFFA680 = 0x50A680.
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0xFFFFA680)));
            var e=ctx->GetU64(4)==ctx->GetU64(0);
            // Register 17 is restored before the jump because L2 skips the restore at L1.
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x100));
            if(e)
            {
            goto L2;
            }
            ctx->SetU64(31,0x002ABC44);
            // Called with the word just loaded in register 4. A nonzero result in register 2 ends
            // the routine.
            sub_001DB320(ctx, ram);
            if(!(ctx->GetU64(2)==ctx->GetU64(0)))
            {
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x110));
            }
            else
            {
            ctx->SetS32(2,0x00510000);
            // Reads the global word at 0x514EA4 and clears register 30. Register 30 becomes 1 only
            // when the reset block at 83 runs, and the slot loop checks it at L23.
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x4EA4)));
            var f=ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetU64(30,ctx->GetU64(0)+ctx->GetU64(0));
            if(!f)
            {
            // The reset runs when the global differs from +0x168, or when +0x16C or +0x18C is
            // nonzero. Otherwise control goes straight to L8 with register 16 already pointing at
            // +0x100. On the equal paths the write back stores the value it just compared equal
            // to.
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x168)));
            if(!(ctx->GetU64(3)==ctx->GetU64(2)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x168, ctx->GetU32(3));
            }
            else
            {
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x16C)));
            if(!(ctx->GetU64(2)==ctx->GetU64(0)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x168, ctx->GetU32(3));
            }
            else
            {
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x18C)));
            var g=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(16,ctx->GetS32(18)+0x100);
            if(g)
            {
            goto L8;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x168, ctx->GetU32(3));
            }
            }
            // The reset clears +0x16C, points register 16 at the counter array at +0x100 and
            // register 17 at +0x170, and zeroes the counters.
            ctx->SetS32(30,(int)(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x16C, ctx->GetU32(0));
            ctx->SetS32(16,ctx->GetS32(18)+0x100);
            ctx->SetS32(17,ctx->GetS32(18)+0x170);
            // Register 3 counts down from 7, and the loop stops once it reaches −1, so exactly
            // eight words are cleared, from +0x11C down to +0x11C − 7·4 = +0x100.
            ctx->SetS32(3,(int)(0x7));
            ctx->SetS32(2,ctx->GetS32(18)+0x11C);
            bool h;
            do
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0x0, ctx->GetU32(0));
            ctx->SetS32(3,ctx->GetS32(3)+(int)(-0x1));
            h=ctx->GetS64(3)>=0;
            ctx->SetS32(2,ctx->GetS32(2)+(int)(-0x4));
            }while(h);
            // Each call first loads register 31 with the guest address to resume at, as a
            // jump-and-link would.
            ctx->SetU64(31,0x002ABCC0);
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            sub_002BE8D0(ctx, ram);
            ctx->SetS32(5,0x004D0000);
            ctx->SetS32(6,0x004D0000);
            ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetS32(5,ctx->GetS32(5)+(int)(-0x35E0));
            ctx->SetU64(31,0x002ABCD8);
            ctx->SetS32(6,ctx->GetS32(6)+(int)(-0x35D0));
            // Called with +0x170 in register 4 and the constant addresses 0x4D0000 − 0x35E0 =
            // 0x4CCA20 and 0x4D0000 − 0x35D0 = 0x4CCA30.
            sub_0027D018(ctx, ram);
            L8: 
            ctx->SetU64(20,ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(22,ctx->GetU64(0)+ctx->GetU64(0));
            ctx->SetS32(23,ctx->GetS32(29)+0x40);
            ctx->SetU64(19,ctx->GetU64(0)+ctx->GetU64(0));
            bool z;
            do
            {
            // A nonzero counter with +0x18C zero is decremented and the slot is skipped. After
            // processing, the counter is set to 4, so it counts 4→3→2→1→0 over four skipped passes
            // and the slot runs again on the fifth.
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+0x0)));
            var i=ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetS32(2,(int)(0x4));
            if(!i)
            {
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x18C)));
            var j=!(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(2,(int)(0x4));
            if(!j)
            {
            ctx->SetS32(2,ctx->GetS32(3)+(int)(-0x1));
            int k=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+0x0, ctx->GetU32(2));
            if(k!=0)
            goto L56;
            }
            }
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            ctx->SetU64(5,ctx->GetU64(22)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABD1C);
            // Stores the counter value 4 from register 2 before calling sub_002BE7A0(object,
            // index), whose result arrives in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+0x0, ctx->GetU32(2));
            sub_002BE7A0(ctx, ram);
            ctx->SetU64(4,ctx->GetU64(2)+ctx->GetU64(0));
            ctx->SetS32(3,ctx->GetS32(18)+0xC0);
            ctx->SetS32(2,ctx->GetS32(18)+0xA0);
            ctx->SetU64(5,ctx->GetU64(3)+ctx->GetU64(0));
            ctx->SetU64(8,ctx->GetU64(2)+ctx->GetU64(0));
            ctx->SetS32(3,ctx->GetS32(3)+ctx->GetS32(19));
            ctx->SetS32(2,ctx->GetS32(2)+ctx->GetS32(19));
            // The result goes to +0xA0+offset and is compared with the value kept at +0xC0+offset.
            // Registers 8 and 5 keep the 0xA0 and 0xC0 bases for the steps after L23.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0x0, ctx->GetU32(4));
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x0)));
            var l=!(ctx->GetU64(4)==ctx->GetU64(2));
            ctx->SetU64(6,ctx->GetU64(0)+ctx->GetU64(0));
            // When the values are equal, the step in register 7 is 0 and the word at +0x140+offset
            // picks register 6. A value of 0 clears the counter and gives 0x16, 2 gives 0xB, 1
            // gives 0, and any other value gives 0x16.
            if(!l)
            {
            ctx->SetS32(2,ctx->GetS32(18)+ctx->GetS32(19));
            ctx->SetU64(7,ctx->GetU64(6)+ctx->GetU64(0));
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x140)));
            var m=!(ctx->GetU64(3)==ctx->GetU64(0));
            ctx->SetS32(6,(int)(0x16));
            if(!m)
            {
            int n=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+0x0, ctx->GetU32(0));
            if(n!=0)
            goto L23;
            }
            ctx->SetS32(2,(int)(0x2));
            var o=ctx->GetU64(3)==ctx->GetU64(2);
            ctx->SetU64(2,ctx->GetU64(3)^0x1);
            if(o)
            goto L22;
            int p=1;
            if(ctx->GetU64(2)==0x0000000000000000UL)
            {
            ctx->SetU64(6,ctx->GetU64(0));
            }
            if(p!=0)
            goto L23;
            }
            // When the values differ and the kept value is lower, the step is +1 with register 6
            // at 0. Otherwise the step is −1 with register 6 at 0xB.
            ctx->SetU64(2,(ctx->GetS64(2)<ctx->GetS64(4)?1UL:0UL));
            var q=!(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(7,(int)(0x1));
            if(q)
            goto L23;
            ctx->SetS32(7,(int)(-0x1));
            L22: 
            ctx->SetS32(6,(int)(0xB));
            L23: 
            if(!(ctx->GetU64(30)==ctx->GetU64(0)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+0x0, ctx->GetU32(0));
            }
            else
            {
            // Otherwise, if the new value is nonzero and within 3 of the kept one, the kept value
            // moves by the step. For example, kept 5 and new 7 give a difference of 2, so it
            // becomes 6. A new value of 0, or a gap of 4 or more, falls to L24. For example, kept
            // 1 and new 9 snap straight to 9.
            ctx->SetS32(2,ctx->GetS32(8)+ctx->GetS32(19));
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x0)));
            var r=ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetS32(2,ctx->GetS32(5)+ctx->GetS32(19));
            if(!r)
            {
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x0)));
            ctx->SetS32(2,ctx->GetS32(3)-ctx->GetS32(4));
            var s=ctx->GetS64(2)<0;
            ctx->SetU64(2,(ctx->GetS64(2)<0x4L?1UL:0UL));
            if(!s)
            {
            var t=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(3,ctx->GetS32(5)+ctx->GetS32(19));
            if(t)
            goto L24;
            int u=1;
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x0)));
            if(u!=0)
            goto L25;
            }
            ctx->SetS32(2,ctx->GetS32(4)-ctx->GetS32(3));
            ctx->SetU64(2,(ctx->GetS64(2)<0x4L?1UL:0UL));
            var v=!(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(3,ctx->GetS32(5)+ctx->GetS32(19));
            if(v)
            goto L27;
            }
            L24: 
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+0x0, ctx->GetU32(0));
            }
            // The snap path copies the new value over the kept one and sets register 6 to 0x16.
            ctx->SetS32(2,ctx->GetS32(8)+ctx->GetS32(19));
            ctx->SetS32(4,ctx->GetS32(5)+ctx->GetS32(19));
            ctx->SetS32(6,(int)(0x16));
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x0)));
            int w=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+0x0, ctx->GetU32(3));
            if(w!=0)
            goto L26;
            L27: 
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x0)));
            L25: 
            ctx->SetS32(2,ctx->GetS32(2)+ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+0x0, ctx->GetU32(2));
            L26: 
            ctx->SetS32(21,ctx->GetS32(5)+ctx->GetS32(19));
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x8C)));
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)+0x0)));
            var x=ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetS32(17,ctx->GetS32(6)+ctx->GetS32(2));
            if(!x)
            {
            ctx->SetS32(2,ctx->GetS32(18)+(int)(0xE0));
            ctx->SetS32(4,ctx->GetS32(2)+ctx->GetS32(19));
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+0x0)));
            // A changed sum is stored at +0xE0+offset and the output steps run. An unchanged sum
            // runs them only when +0x18C is nonzero.
            if(!(ctx->GetU64(17)==ctx->GetU64(3)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+0x0, ctx->GetU32(17));
            }
            else
            {
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x18C)));
            if(ctx->GetU64(2)==ctx->GetU64(0))
            {
            // Increments the index here and jumps past L56, so the index still rises exactly once
            // per pass.
            ctx->SetS32(22,ctx->GetS32(22)+1);
            goto L57;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+0x0, ctx->GetU32(17));
            }
            ctx->SetS32(2,0x004D0000);
            ctx->SetU64(4,ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetS32(5,ctx->GetS32(2)+(int)(-0x35B8));
            ctx->SetU64(6,ctx->GetU64(22)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABE4C);
            ctx->SetS32(16,ctx->GetS32(18)+0x170);
            // Called first with the buffer at sp, address 0x4CCA48 and the index, then with the
            // buffer at sp+0x40, address 0x4CCA58 and the sum in register 17.
            sub_003D6990(ctx, ram);
            ctx->SetS32(3,0x004D0000);
            ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetS32(5,ctx->GetS32(3)+(int)(-0x35A8));
            ctx->SetU64(31,0x002ABE60);
            ctx->SetU64(4,ctx->GetU64(23)+ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetU64(17,ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABE6C);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetU64(5,ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABE78);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABE84);
            ctx->SetU64(5,ctx->GetU64(23)+ctx->GetU64(0));
            sub_0027E5C8(ctx, ram);
            ctx->SetS32(2,0x004D0000);
            ctx->SetU64(4,ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetS32(5,ctx->GetS32(2)+(int)(-0x35A0));
            ctx->SetU64(31,0x002ABE98);
            ctx->SetU64(6,ctx->GetU64(22)+ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABEA4);
            ctx->SetU64(5,ctx->GetU64(29)+ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)+0x0)));
            // A kept value below 2 selects address 0x4CCA70. Otherwise the call gets 0x4D0000 −
            // 0x5750 = 0x4CA8B0.
            ctx->SetU64(2,(ctx->GetS64(2)<0x2L?1UL:0UL));
            var y=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(3,0x004D0000);
            if(!y)
            {
            ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABEC0);
            ctx->SetS32(5,ctx->GetS32(3)+(int)(-0x3590));
            sub_0027E5C8(ctx, ram);
            }
            else
            {
            ctx->SetS32(2,0x004D0000);
            ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABED8);
            ctx->SetS32(5,ctx->GetS32(2)+(int)(-0x5750));
            sub_0027E5C8(ctx, ram);
            }
            ctx->SetU64(31,0x002ABEE0);
            ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            }
            L56: 
            ctx->SetS32(22,ctx->GetS32(22)+1);
            L57: 
            ctx->SetS32(19,ctx->GetS32(19)+0x4);
            ctx->SetU64(2,(ctx->GetS64(22)<0x8L?1UL:0UL));
            z=!(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(20,ctx->GetS32(20)+0x4);}while(z);
            ctx->SetS32(3,0x00510000);
            // Clears +0x18C once every slot has been handled.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x18C, ctx->GetU32(0));
            ctx->SetS32(2,ctx->GetS32(3)+0x4BB0);
            // Reads the word at 0x514BB0 + 0x54 = 0x514C04. Register 19 starts at 0x63 (99) as the
            // ceiling for the minimum search.
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x54)));
            var aa=ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetS32(19,0x63);
            if(!aa)
            {
            // For each index, sub_002BE978(object, i) feeds sub_002E9248. A nonzero result
            // together with a value at +0xA0 below the current minimum records that value and the
            // index. Because the test is a strict <, ties keep the lower index. Register 20 stays
            // −1 when nothing qualifies.
            ctx->SetS32(20,(int)-0x1);
            ctx->SetU64(16,ctx->GetU64(0)+ctx->GetU64(0));
            ctx->SetS32(17,ctx->GetS32(18)+0xA0);
            bool ab;
            do
            {
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            ctx->SetU64(31,0x002ABF24);
            ctx->SetU64(5,ctx->GetU64(16)+ctx->GetU64(0));
            sub_002BE978(ctx, ram);
            ctx->SetU64(31,0x002ABF2C);
            ctx->SetU64(4,ctx->GetU64(2)+ctx->GetU64(0));
            sub_002E9248(ctx, ram);
            if(!(ctx->GetU64(2)==ctx->GetU64(0)))
            {
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0x0)));
            ctx->SetU64(2,(ctx->GetS64(3)<ctx->GetS64(19)?1UL:0UL));
            if(!(ctx->GetU64(2)==ctx->GetU64(0)))
            {
            ctx->SetU64(19,ctx->GetU64(3)+ctx->GetU64(0));
            ctx->SetU64(20,ctx->GetU64(16)+ctx->GetU64(0));
            }
            }
            ctx->SetS32(16,ctx->GetS32(16)+0x1);
            ctx->SetU64(2,(ctx->GetS64(16)<0x8L?1UL:0UL));
            ab=!(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(17,ctx->GetS32(17)+0x4);}while(ab);
            // A minimum below 2 passes its index to sub_002F61F8, and anything else passes −1. For
            // example, accepted values 5, 1 and 3 pass index 1, while a minimum of 2, or none at
            // 99, passes −1. Either call is skipped when the word at +0x8C of the global object is
            // zero.
            ctx->SetU64(2,(ctx->GetS64(19)<0x2L?1UL:0UL));
            var ac=ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(3,0x00510000);
            if(!ac)
            {
            ctx->SetS32(2,ctx->GetS32(3)+0x4BB0);
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x54)));
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x8C)));
            var ad=!(ctx->GetU64(4)==ctx->GetU64(0));
            if(ad)
            {
            ctx->SetU64(31,0x002ABF84);
            ctx->SetU64(5,ctx->GetU64(20)+ctx->GetU64(0));
            sub_002F61F8(ctx, ram);
            }
            }
            else
            {
            ctx->SetS32(2,ctx->GetS32(3)+0x4BB0);
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0x54)));
            ctx->SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x8C)));
            var ae=!(ctx->GetU64(4)==ctx->GetU64(0));
            if(ae)
            {
            ctx->SetU64(31,0x002ABFA8);
            ctx->SetS32(5,(int)-0x1);
            sub_002F61F8(ctx, ram);
            }
            }
            }
            ctx->SetU64(31,0x002ABFB0);
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            // When sub_002BE9E8 returns the value cached at +0x188, the routine exits. Otherwise
            // sub_002AB9F0 runs, and the result of a second sub_002BE9E8 call is cached at +0x188.
            sub_002BE9E8(ctx, ram);
            ctx->SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0x188)));
            var af=ctx->GetU64(3)==ctx->GetU64(2);
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x110));
            if(af)
            {
            goto L1;
            }
            ctx->SetU64(31,0x002ABFC4);
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            sub_002AB9F0(ctx, ram);
            ctx->SetU64(31,0x002ABFCC);
            ctx->SetU64(4,ctx->GetU64(18)+ctx->GetU64(0));
            sub_002BE9E8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0x188, ctx->GetU32(2));
            }
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x110));
            }
            }
            }
            // L1 restores register 17, and the early exit at 43 enters at L2 because it already
            // restored it.
            L1: 
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x100));
            L2: 
            ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xF0));
            ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xE0));
            ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xD0));
            ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xC0));
            ctx->SetVec(22,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xB0));
            ctx->SetVec(23,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xA0));
            ctx->SetVec(30,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x90));
            ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0x80));
            // Releases the frame and hands the restored register 31 to the dispatcher as the
            // return target.
            ctx->SetS32(29,ctx->GetS32(29)+0x120);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
