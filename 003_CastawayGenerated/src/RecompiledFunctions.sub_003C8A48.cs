/*
 * Appends a run of bytes to a buffer held as 4096-byte pages, working on guest registers and guest
 * RAM. The first argument points at a record whose word at 0x1C is the write position, whose word
 * at 0x20 points to an array of page pointers and whose word at 0x24 is the page count; the second
 * argument is the source and the third the byte count. When the data fits in the pages already
 * held, it is copied into the last page in one go; otherwise bytes go one at a time, and a new
 * page is requested through sub_003BD250 and sub_003BFB58 and handed to sub_003E03F0 whenever the
 * position reaches a page boundary. Register 2 returns the count, the bytes copied before a failed
 * page request, or zero for an empty request.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer and 31 as the return address; arguments arrive in
    /// registers 4, 5 and 6.
    /// </summary>
    public static unsafe void sub_003C8A48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the function returns before building a frame, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x003C8A48u, ctx, ram))
            return;

        // Reserves a 144-byte frame whose save offsets match the restores after L_007; offset 0 is
        // left free to hold the current page pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(19));
        // Registers 18, 19 and 20 keep the record, the count and the source across the helper
        // calls below.
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + (ulong)(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + (ulong)(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31));
        // Register 2 is cleared before the test so that a count of zero skips all work and returns
        // 0.
        bool c = ctx->GetU64(19) == (ulong)(0);
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)(0));
        if (!c)
        {
            ctx->SetS32(2, ctx->GetS32(18) + 32);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000001Cu));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));
            ctx->SetU64(22, ctx->GetU64(2) + (ulong)(0));
            // Register 7 is the end position, and capacity is page count << 12. Example: with 2
            // pages the capacity is 8192, so position 8000 plus count 300 gives 8300 and takes the
            // page-by-page path, while count 100 gives 8100 and takes the direct copy.
            ctx->SetS32(7, ctx->GetS32(5) + ctx->GetS32(19));
            ctx->SetS32(2, (int)(ctx->GetU32(3)) << 12);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(7) ? 1 : 0));
            bool d = ctx->GetU64(2) == (ulong)(0);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            if (!d)
            {
                bool e = ctx->GetU64(5) == (ulong)(0);
                ctx->SetU64(21, (ulong)(0) + (ulong)(0));
                if (!e)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000020u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    { int f = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4)); if (f != 0) goto L_000; }
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                L_000:
                bool g = ctx->GetS64(19) <= (long)(0);
                ctx->SetU64(16, (ulong)(0) + (ulong)(0));
                if (g) goto L_006;
                bool j;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000001Cu));
                    // The low 12 bits of the position are the offset inside the current page, and
                    // an offset of zero triggers a page request. Example: position 8192 gives
                    // offset 0, 8193 gives offset 1.
                    ctx->SetU64(17, ctx->GetU64(2) & (ulong)(4095));
                    bool h = !(ctx->GetU64(17) == (ulong)(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!h)
                    {
                        // The value from sub_003BD250 is passed to sub_003BFB58 with 4096 and 0,
                        // and its result becomes the current page; if it is zero, the function
                        // returns the bytes written so far.
                        ctx->SetU64(31, (ulong)(3967728));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0));
                        ctx->SetS32(5, 4096);
                        ctx->SetU64(31, (ulong)(3967744));
                        ctx->SetU64(6, (ulong)(0) + (ulong)(0));
                        sub_003BFB58(ctx, ram);
                        bool i = ctx->GetU64(2) == (ulong)(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        if (i) goto L_001;
                        // sub_003E03F0 receives the record address plus 32 and the address of the
                        // frame slot holding the new page, and the slot is read back afterwards so
                        // the byte goes to the pointer stored there.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + (ulong)(0)));
                        ctx->SetU64(31, (ulong)(3967764));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)(0)));
                        sub_003E03F0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                    // Copies the source byte at the loop index to page plus offset, then stores
                    // the position plus one at 0x1C, so the next pass tests the new offset.
                    ctx->SetS32(2, (int)(ctx->GetS32(20)) + ctx->GetS32(16));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(4)));
                    ctx->SetU64(5, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000001Cu));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    j = !(ctx->GetU64(5) == (ulong)(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x0000001Cu, ctx->GetU32(2));
                } while (j);
                { int k = 1; ctx->SetU64(2, ctx->GetU64(19) + (ulong)(0)); if (k != 0) goto L_007; }
            }
            // The position is set to the end position before copying; the destination is the last
            // page plus the position's offset within its page.
            ctx->SetU64(5, ctx->GetU64(5) & (ulong)(4095));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000020u));
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
            ctx->SetU64(6, ctx->GetU64(20) + (ulong)(0));
            // Counts below 5 are copied by the byte steps at L_002 to L_005, entered through a
            // table of addresses in guest memory indexed by count times four; larger counts go to
            // sub_00463750 with destination, source and count.
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) < 5ul ? 1 : 0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x0000001Cu, ctx->GetU32(7));
            bool l = ctx->GetU64(4) == (ulong)(0);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            if (!l)
            {
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, (int)(ctx->GetU32(19)) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -8560);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Matching targets jump into the byte-copy chain; any other address goes to
                // RuntimeDispatcher.JumpIndirect and the function returns without restoring its
                // frame.
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    case 0x003C8BB0: goto L_002;
                    case 0x003C8BC0: goto L_003;
                    case 0x003C8BD0: goto L_004;
                    case 0x003C8BE0: goto L_005;
                    case 0x003C8BE8: goto L_006;
                    default: RuntimeDispatcher.JumpIndirect(target, ctx, ram); return;
                }
            }
            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + (ulong)(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(6) + (ulong)(0)));
            ctx->SetU64(31, (ulong)(3967904));
            ctx->SetU64(6, (ulong)(ctx->GetU64(19) + (ulong)(0)));
            sub_00463750(ctx, ram);
            { int m = 1; ctx->SetU64(2, ctx->GetU64(19) + (ulong)(0)); if (m != 0) goto L_007; }
            // Reached only when a page request returns zero.
            L_001:
            { int n = 1; ctx->SetU64(2, ctx->GetU64(21) + (ulong)(0)); if (n != 0) goto L_007; }
            // Each step copies one byte and advances both pointers, falling into the next;
            // register 6 already holds the source for entries after L_002.
            L_002:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(6, ctx->GetS32(20) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(2)));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            L_003:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(2)));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            L_004:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(2)));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            L_005:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(2)));
            // Both successful paths return the full count.
            L_006:
            ctx->SetU64(2, ctx->GetU64(19) + (ulong)(0));
        }
        // Restores the saved registers and return address, releases the frame and returns through
        // RuntimeDispatcher.OnReturn.
        L_007:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
