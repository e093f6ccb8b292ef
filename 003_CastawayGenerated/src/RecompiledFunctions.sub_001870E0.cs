/*
 * Walks several object collections reached from a base pointer passed in register 4, and makes an
 * indirect call for each entry. It works in the register-and-memory style of a MIPS routine, using
 * CpuContext and guest RAM. Register 18 holds the base for the whole function. From it the code
 * walks a linked list at offset 0x2B640, then loops three times over two pointer arrays, calling
 * through a halfword adjustment and a word target read from each object's table. Between the
 * passes it calls sub_001974C8 and sub_001247B8 unconditionally, and calls sub_001241A8 only when
 * the count at base+0x30000+6376 is nonzero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001870E0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this guest address, the whole
            // body is skipped, so no frame is built and no register is touched.
            if (RuntimeDispatcher.CheckEntry(0x001870E0u, ctx, ram)) return;

            // Prologue: allocate an 80-byte stack frame and spill callee-saves and ra.
            ctx->SetS32(29, ctx->GetS32(29) - 80);
            // The SetS32/OR pair builds 131072 | 0xB640 = 0x2B640, which is then added to the base
            // in register 18 to address the list head.
            ctx->SetS32(2, 131072);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(2, ctx->GetU64(2) | 0xB640);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            // Register 18 keeps the incoming register 4 base. Register 17 becomes zero and is the
            // key the list walk compares against.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // Register 3 is the current list node. A zero head ends the walk at once.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

            // main-loop
            while (true)
            {
                bool found = false;
                // Starting from the current node, this finds the first node whose word at +24
                // equals register 17 (zero). It takes that node's word at +28 as the object in
                // register 5. Nodes link through their word at +16.
                while (true)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // A null node ends the whole list pass. 196608 is 0x30000, which is added
                        // to the base after the loop for the count lookups.
                        ctx->SetS32(3, 196608);
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        found = true;
                        break;
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, 196608);
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                }
                if (!found) break;

                // Bit 4 (mask 16) of the word at object+116 suppresses the call. The next link is
                // read into register 16 first, so the walk resumes after this node whether or not
                // the call runs; register 16 is callee-saved in the MIPS convention.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116));
                ctx->SetU64(2, ctx->GetU64(2) & 16);
                bool c = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                if (!c)
                {
                    // The object's first word points to a table. The signed halfword at +88 is
                    // added to the object pointer to form the argument, and the word at +92 is the
                    // target. For example, object 0x00400000 with halfword -4 passes 0x003FFFFC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
                    // indirect:jalr
                    uint ind = ctx->GetU32(3);
                    // Register 31 gets the guest address after the call site, as a jalr would set
                    // it.
                    ctx->SetU64(31, 0x0018713CUL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ind, ctx, ram);
                }
                // The inner walk resumes from the saved next node, not from the head.
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
            }

            // Register 3 becomes base+0x30000. The word at +6376 is the element count, and a count
            // of zero or less skips the first array pass.
            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6376));
            bool f = ctx->GetS64(2) <= 0;
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!f)
            {
                ctx->SetS32(2, 131072);
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0xF8E8);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // This do-while runs over the pointer array at base+0x2F8E8. Register 17 counts
                // the calls made and register 16 points at the next slot. Each object's table
                // pointer sits at +20, and the +88/+92 entry is used. The count is re-read after
                // every call, so with count 3 the slots 0, 1 and 2 are called, and the loop stops
                // when 3 < 3 fails.
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
                    uint ind = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001871A4UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ind, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 6376));
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // The argument for sub_001974C8 is base + (131072 | 0xB14C) = base+0x2B14C.
            ctx->SetS32(4, 131072);
            ctx->SetU64(4, ctx->GetU64(4) | 0xB14C);
            ctx->SetU64(31, 0x001871C4UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            sub_001974C8(ctx, ram);
            ctx->SetS32(2, 196608);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6376));
            // This tests only for zero, unlike the signed <= 0 guards on the loops. Register 2
            // ends as 131072 on both paths, so the OR below yields 0x28000.
            bool h = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!h)
            {
                ctx->SetU64(31, 0x001871E0UL);
                sub_001241A8(ctx, ram);
                ctx->SetU64(31, 0x001871E8UL);
                // The value sub_001241A8 leaves in register 2 becomes the argument to
                // sub_00118DE8.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00118DE8(ctx, ram);
                ctx->SetS32(2, 131072);
            }
            ctx->SetU64(2, ctx->GetU64(2) | 0x8000);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
            // The count at base+0x28000+22140 guards a pass over the pointer array at
            // base+0x2B67C.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140));
            bool i = ctx->GetS64(3) <= 0;
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!i)
            {
                ctx->SetS32(2, 131072);
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0xB67C);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // This loop has the same do-while shape as the first array pass. Here the table
                // pointer is the object's first word, and the halfword at +96 and the target at
                // +100 are used.
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                    uint ind = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00187234UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ind, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 22140));
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            ctx->SetU64(31, 0x0018724CUL);
            // Register 17 is cleared before these calls so the third array pass counts from zero.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001247B8(ctx, ram);
            ctx->SetU64(31, 0x00187254UL);
            // The result of sub_001247B8 in register 2 becomes the argument to sub_0011A5A8.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0011A5A8(ctx, ram);
            ctx->SetS32(2, 196608);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 6376));
            bool k = ctx->GetS64(3) <= 0;
            ctx->SetS32(2, 131072);
            if (!k)
            {
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0xF8E8);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // The third pass revisits the base+0x2F8E8 array under the same count as the
                // first. This time it uses the +96/+100 entry of the table found at each object's
                // +20.
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                    uint ind = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00187294UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ind, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 6376));
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            ctx->SetS32(2, 196608);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6376));
            bool m = ctx->GetU64(3) == ctx->GetU64(0);
            // Saved register 16 is reloaded before the branch, so the skip path needs no separate
            // restore. It is reloaded again after the calls below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!m)
            {
                ctx->SetU64(31, 0x001872C0UL);
                sub_001241A8(ctx, ram);
                ctx->SetU64(31, 0x001872C8UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00124590(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }

            // Epilogue: reload callee-saves and ra, release the frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31
            // value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
