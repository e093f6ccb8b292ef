/*
 * Both routines look keys up in hashed chains held in emulated RAM, working on the registers in
 * CpuContext and using register 29 as the stack pointer. sub_0021D1B0 builds a 144-byte frame and
 * picks one of two paths. When register 8 is at least 47 and register 7 is nonzero, it reads a
 * 16-bit index through sub_001B71B8. Otherwise it reads a 32-bit key through sub_001B7348. It then
 * searches 256-way bucket chains under register 4 plus 0x54, moves any hit to the front of its
 * chain, and on most paths writes the node, zero, or sub_00254AF8's result to the word addressed
 * by register 5. sub_0021D468 hashes register 5 into a bucket array described at register 4 plus
 * 0x6A4 and returns 0 or 1 in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the base of the tables at offsets 0x54, 0x684, 0x694 and 0x1A0. Register 5
    /// addresses the result word, register 6 is the object handed to the key-reading calls, and
    /// registers 7 and 8 select the path.
    /// </summary>
    public static unsafe void sub_0021D1B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, so no frame is built and no
        // epilogue runs.
        if (RuntimeDispatcher.CheckEntry(0x0021D1B0u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        (*ctx).SetU64(8, (*ctx).GetS64(8) < 47L ? 1u : 0u);
        // Registers 16 to 22 are saved as full 128-bit values at frame offsets 0x20 to 0x80, and
        // register 31 as 64 bits at 0x10; every exit reloads them through the shared epilogue.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x80, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x30, (*ctx).GetVec(21));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x20, (*ctx).GetVec(22));
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x70, (*ctx).GetVec(17));
        (*ctx).SetU64(22, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x60, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x50, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x40, (*ctx).GetVec(20));
        // Register 8 now holds 1 when its incoming value was below 47 as a signed 64-bit number;
        // that case skips the index path and reads its key through sub_001B7348 instead.
        bool cond_21D1E0 = (*ctx).GetU64(8) != (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x10, (*ctx).GetU64(31));
        if (!cond_21D1E0)
        {
            // With register 7 zero, control joins the sub_001B7348 path, carrying the status word
            // at offset 0xC of register 16 in register 3.
            if ((*ctx).GetU64(7) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)(short)0xc));
                goto L_0021D394;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)(short)0xc));
            bool cond_21D1F0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // A nonzero status word means no search happens: the signed halfword at offset 0x9C of
            // the node in the result word is placed at the stack pointer, sub_001B71B8 is called
            // with register 16, that address and a count of 1, and the function returns.
            if (!cond_21D1F0)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 1);
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(int)(short)0x9c));
                (*ctx).SetU64(31, 0x0021D214u);
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)(*ctx).GetU32(2));
                sub_001B71B8(ctx, ram);
                // The flag is constant, so the jump is always taken, yet the reload of register 16
                // written before it must still run first.
                int cond_21D214 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x80));
                if (cond_21D214 != 0) goto L_0021D440;
            }
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0021D228u);
            (*ctx).SetS32(6, 1);
            // With a zero status word, sub_001B71B8 fills the halfword at the stack pointer, which
            // is read back sign-extended as the lookup index.
            sub_001B71B8(ctx, ram);
            (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
            bool cond_21D22C = (*ctx).GetS64(3) < 0L;
            // The result word is cleared before any search, so a later reload that yields zero
            // means nothing was found yet and sends control to the linear scan.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(0));
            // Negative indexes skip directly to the scan.
            if (!cond_21D22C)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(int)(short)0x688));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(int)(short)0x684));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(2) ? 1u : 0u);
                // The entry count is the distance between the pointers at offsets 0x684 and 0x688
                // divided by 4; pointers 0x1000 and 0x1010 give 4 entries, so index 3 is accepted
                // and addresses word 0x100C. The test is captured here because the next line
                // overwrites register 2.
                bool cond_21D248 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
                if (!cond_21D248)
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(21) + 0x54);
                    (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                    (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // The entry's key word is kept at frame offset 8, and the byte at the entry's
                    // address, times 4, picks a head word under register 21 plus 0x54: byte 0x25
                    // selects offset 0xE8. Register 18 holds that head address and register 20 the
                    // previous node, zero at the head.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x8, (*ctx).GetU32(3));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19)));
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                    // Always taken, skipping the advance on the first pass; the head address is
                    // saved in register 18 before the jump.
                    int cond_21D278 = 1;
                    (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                    if (cond_21D278 != 0) goto L_0021D284;
                // Each node's next pointer lives at offset 0xD4.
                L_0021D280:
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
                // Reaching the chain's end reloads the still-zero result word, which sends control
                // to the linear scan.
                L_0021D284:
                    if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
                        goto L_0021D2C4;
                    }
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                    (*ctx).SetU64(31, 0x0021D298u);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // sub_001D9E90 is called with the node in register 4, and the value it leaves
                    // in register 2 is compared with the entry's key word, re-read into register
                    // 16 on every pass.
                    sub_001D9E90(ctx, ram);
                    if ((*ctx).GetU64(16) != (*ctx).GetU64(2))
                    {
                        (*ctx).SetU64(20, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        goto L_0021D280;
                    }
                    // A hit past the head is unlinked from its predecessor and pushed onto the
                    // front of the bucket, so the next lookup of the same key stops at once; a hit
                    // at the head needs no relinking.
                    if ((*ctx).GetU64(20) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(int)(short)0xd4, (*ctx).GetU32(2));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4, (*ctx).GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(17));
                    }
                    // Register 17 cannot be zero here, so the found node is stored as the result.
                    if ((*ctx).GetU64(17) != (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
                    }
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
        // A nonzero result word ends the function. Otherwise registers 4 and 5 get the begin and
        // end pointers at offsets 0x694 and 0x698 of register 21, ready for a scan of 32-bit
        // words.
        L_0021D2C4:
            bool cond_21D2C4 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x80));
            if (cond_21D2C4) goto L_0021D440;
            (*ctx).SetS32(2, (*ctx).GetS32(21) + 0x694);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(int)(short)0x694));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(int)(short)0x4));
            (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool cond_21D2DC = (*ctx).GetU64(4) == (*ctx).GetU64(5);
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Each word is compared with the sign-extended halfword at the stack pointer. The
            // first comparison is made before the loop and the rest inside it, and register 4
            // stops either at the matching word or at the end pointer.
            if (!cond_21D2DC)
            {
                (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(int)(short)0x4));
                    goto L_0021D314;
                }
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                while (true)
                {
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(5))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(int)(short)0x4));
                        goto L_0021D314;
                    }
                    (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                    {
                        break;
                    }
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(int)(short)0x4));
        // Register 2 again holds the end pointer, so equality means no word matched, including
        // when the range was empty.
        L_0021D314:
            if ((*ctx).GetU64(4) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(int)(short)0x1a0));
            }
            else
            {
                (*ctx).SetU64(31, 0x0021D32Cu);
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                // On a match, sub_00254AF8 is called with register 21 and its return value becomes
                // the result word; that store runs before the always-taken jump.
                sub_00254AF8(ctx, ram);
                int cond_21D32C = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(2));
                if (cond_21D32C != 0) goto L_0021D43C;
            }
            (*ctx).SetS32(2, unchecked((int)0xB54A0000u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 0xF253UL);
            (*ctx).SetS32(19, (*ctx).GetS32(21) + 0x1A0);
            // With no match, a fixed key built in register 2 is stored at frame offset 4 and
            // searched for in the chain headed at offset 0x1A0 of register 21. The walk, the
            // move-to-front and the zero result at the end work as in the bucket search above.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x4, (*ctx).GetU32(2));
            (*ctx).SetS32(20, (*ctx).GetS32(29) + 0x4);
            int cond_21D348 = 1;
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (cond_21D348 != 0) goto L_0021D354;
        L_0021D350:
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
        L_0021D354:
            if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
            {
                // Register 17 is zero here, so this clears the result word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
                goto L_0021D43C;
            }
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            (*ctx).SetU64(31, 0x0021D368u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_001D9E90(ctx, ram);
            if ((*ctx).GetU64(16) != (*ctx).GetU64(2))
            {
                (*ctx).SetU64(18, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                goto L_0021D350;
            }
            // A hit at the head is stored without relinking; any later hit is moved to the front
            // first.
            if ((*ctx).GetU64(18) == (*ctx).GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
                goto L_0021D43C;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)(int)(short)0xd4, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4, (*ctx).GetU32(3));
            int cond_21D388 = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(17));
            // Always taken: the head word receives the moved node first, then the shared store
            // writes the same node as the result.
            if (cond_21D388 != 0) goto L_0021D438;
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)(short)0xc));
    L_0021D394:
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 1UL);
        // Status values 1 and 2 first call sub_001D9E90 on the current result node and keep its
        // return value at frame offset 8; any other value goes straight to sub_001B7348. Each test
        // is captured before register 2 is overwritten.
        bool cond_21D398 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 2UL);
        if (!cond_21D398)
        {
            bool cond_21D3A0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            if (cond_21D3A0) goto L_0021D3B8;
        }
        (*ctx).SetU64(31, 0x0021D3B0u);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
        sub_001D9E90(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x8, (*ctx).GetU32(2));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    // sub_001B7348 receives register 16, the stack pointer ORed with 8 (frame offset 8 when bit 3
    // of the stack pointer is clear) and a count of 1.
    L_0021D3B8:
        (*ctx).SetU64(5, (*ctx).GetU64(29) | 8UL);
        (*ctx).SetU64(31, 0x0021D3C4u);
        (*ctx).SetS32(6, 1);
        sub_001B7348(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)(short)0xc));
        // A nonzero status word after the call ends the function with the result word untouched.
        bool cond_21D3C8 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x80));
        if (cond_21D3C8) goto L_0021D440;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x8));
        (*ctx).SetS32(3, (*ctx).GetS32(21) + 0x54);
        (*ctx).SetS32(20, (*ctx).GetS32(29) + 0xc);
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(4) & 0xFFUL);
        // The key from frame offset 8 is copied to offset 12, and its low byte times 4 selects the
        // head word under register 21 plus 0x54; for key 0x1234 the byte 0x34 selects offset
        // 0x124.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0xc, (*ctx).GetU32(4));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // Always taken, skipping the advance on the first pass once register 18 holds the head
        // address.
        int cond_21D3F4 = 1;
        (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        if (cond_21D3F4 != 0) goto L_0021D404;
    L_0021D400:
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
    L_0021D404:
        if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
            goto L_0021D43C;
        }
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
        (*ctx).SetU64(31, 0x0021D418u);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // As in the other walks, sub_001D9E90's value for the node is compared with the key
        // re-read from frame offset 12, while register 19 tracks the previous node.
        sub_001D9E90(ctx, ram);
        if ((*ctx).GetU64(16) != (*ctx).GetU64(2))
        {
            (*ctx).SetU64(19, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            goto L_0021D400;
        }
        // A hit at the head is stored directly; a later hit is relinked to the front of its bucket
        // before being stored.
        if ((*ctx).GetU64(19) == (*ctx).GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
            goto L_0021D43C;
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + (uint)(int)(short)0xd4, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)(int)(short)0xd4, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(17));
    // Shared store of the found node as the result word.
    L_0021D438:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetU32(17));
    L_0021D43C:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x80));
    // Shared epilogue: reloads the saved registers, releases the 144-byte frame and returns
    // through the restored register 31.
    L_0021D440:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x70));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x60));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x50));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x40));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x30));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x20));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x10));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Register 4 is the base whose descriptor at offset 0x6A4 holds the bucket array at offset 8
    /// and the bucket count at offset 0xC, and register 5 is the raw key. Nothing is called, so
    /// register 31 is not saved and the 48-byte frame holds only temporaries.
    /// </summary>
    public static unsafe void sub_0021D468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0021D468u, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(0) | 0xF08AUL);
        (*ctx).SetU64(8, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        {
            // Division follows the CPU's rules, not C#'s. A zero divisor gives a quotient of -1 or
            // 1 and leaves the dividend as the remainder. int.MinValue divided by -1 gives
            // int.MinValue with remainder 0, where C# would throw.
            int lhs = (*ctx).GetS32(5);
            int rhs = (*ctx).GetS32(2);
            if (rhs == 0) { (*ctx).LO = (ulong)(lhs >= 0 ? -1L : 1L); (*ctx).HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { (*ctx).LO = unchecked((ulong)(long)(int.MinValue)); (*ctx).HI = 0UL; }
            else { (*ctx).LO = (ulong)(int)(lhs / rhs); (*ctx).HI = (ulong)(int)(lhs % rhs); }
        }
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 0x00000007);
        }
        (*ctx).SetS32(6, (*ctx).GetS32(8) + 0x6A4);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(int)(short)0xc));
        (*ctx).SetU64(3, (*ctx).HI);
        (*ctx).SetS32(3, (*ctx).GetS32(3) << 16);
        (*ctx).SetS32(3, (*ctx).GetS32(3) >> 16);
        (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // The shift pair sign-extends the remainder from 16 bits, giving the key that is compared
        // with each node's halfword; it is also saved at the stack pointer.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0, (ushort)(*ctx).GetU32(3));
        {
            // The bucket index is the key's 32-bit pattern taken unsigned modulo the bucket count,
            // so a key of -3 reads as 4294967293 and, with 8 buckets, picks bucket 5. A zero count
            // leaves the key itself as the remainder.
            uint lhs = (*ctx).GetU32(5);
            uint rhs = (*ctx).GetU32(4);
            if (rhs == 0) { (*ctx).LO = 0xFFFFFFFFFFFFFFFFUL; (*ctx).HI = (ulong)(int)(lhs); }
            else { (*ctx).LO = (ulong)(int)(lhs / rhs); (*ctx).HI = (ulong)(int)(lhs % rhs); }
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(int)(short)0x8));
        (*ctx).SetU64(7, (*ctx).HI);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(7) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(int)(short)0x0));
        // The empty-bucket test is captured before register 3 is overwritten with the key. Nodes
        // hold a signed halfword key at offset 0 and the next pointer at offset 8.
        bool cond_21D4B4 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!cond_21D4B4)
        {
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + (uint)(int)(short)0x0));
            // Register 4 leaves the loop holding the matching node, or is zeroed after it when the
            // chain ends without a match.
            while (true)
            {
                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                {
                    goto L_0021D4D8;
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(int)(short)0x8));
                if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                {
                    break;
                }
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + (uint)(int)(short)0x0));
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    L_0021D4D8:
        bool cond_21D4D8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(7) << 2);
        // A found node and its bucket address go to frame offsets 0x10 and 0x14; the jump is
        // unconditional, and the store at 0x14 runs before it.
        if (!cond_21D4D8)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(int)(short)0x8));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x10, (*ctx).GetU32(4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            int cond_21D4EC = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x14, (*ctx).GetU32(2));
            if (cond_21D4EC != 0) goto L_0021D50C;
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(int)(short)0xc));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(int)(short)0x8));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(int)(short)0x0));
        // Without a match, offset 0x14 gets the address just past the last bucket and offset 0x10
        // gets the word read from there.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x14, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x10, (*ctx).GetU32(4));
    L_0021D50C:
        (*ctx).SetS32(4, (*ctx).GetS32(8) + 0x6A4);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x10));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(int)(short)0xc));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(int)(short)0x8));
        (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(int)(short)0x0));
        // The word at 0x10 is compared with the word just past the last bucket. The XOR is zero
        // only when they are equal, and the unsigned zero-less-than test turns that into 0, or 1
        // for any difference. A miss reads the same word on both sides, so it returns 0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x24, (*ctx).GetU32(3));
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)(short)0x20, (*ctx).GetU32(4));
        (*ctx).SetU64(2, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1u : 0u);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
