/*
 * Two routines that run guest MIPS code against the CpuContext register file and emulated RAM.
 * sub_003B5230 follows the pointer stored at a0 to a record. It hashes the zero-terminated byte
 * string at record offset 8, folding ASCII A–Z to lowercase, and stores the low 16 bits of the
 * hash as a halfword at record offset 6. sub_003B5298 decodes one UTF-8 sequence starting at
 * address a0, writes the code point as a word to the address in a1, and returns the address after
 * the sequence in v0. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its
 * body, and ends by passing ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Auto-generated from 003b5230..003b5298
    /// </summary>
    public static unsafe void sub_003B5230(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the call ends before any register
        // or guest memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003b5230, ctx, ram))
        {
            return;
        }

        // lw          v0,0x0000(a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // lui         a2,0x811c
        (*ctx).SetS32(6, unchecked((int)0x811C0000));
        // ori         a2,a2,0x9dc5
        (*ctx).SetU64(6, (*ctx).GetU64(6) | 0x9dc5UL);
        // lb          a1,0x0008(v0)
        (*ctx).SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 0x00000008)));
        // beq         a1,zero,$003b52a4
        {
            // The branch condition is captured before the delay-slot addiu runs, so a3 = record+9
            // is set on both paths. An empty string, whose first byte is zero, skips the loop and
            // leaves a2 at its seed, which gives 0x9DC5 below.
            var c = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // addiu       a3,v0,0x0009
            (*ctx).SetS32(7, (*ctx).GetS32(2) + 9);
            // The multiplier in t0 and the range bound 25 in t1 are loaded only when the string
            // has at least one byte.
            if (!c)
            {
                // lui         t0,0x100
                (*ctx).SetS32(8, 0x01000000);
                // addiu       t1,zero,0x19
                (*ctx).SetS32(9, (int)unchecked(0 + 25));
                // ori         t0,t0,0x193
                (*ctx).SetU64(8, (*ctx).GetU64(8) | 0x193UL);
                // A do-while fits here because the first byte is already known to be nonzero. Each
                // pass folds in the current byte and preloads the next one. A byte in 65..90 gives
                // a1-65 in 0..25, so sltu leaves v0 zero and a1 gains 32, turning 'A' (65) into
                // 'a' (97). Bytes below 65 make a1-65 negative, which as an unsigned value exceeds
                // 25, so the byte is kept. lb sign-extends, so byte 0x80 is xored in as
                // 0xFFFFFF80.
                do
                {
                    // addiu       v0,a1,-0x41
                    (*ctx).SetS32(2, (*ctx).GetS32(5) + -65);
                    // addiu       v1,a1,0x0020
                    (*ctx).SetS32(3, (*ctx).GetS32(5) + 32);
                    // sltu        v0,t1,v0
                    (*ctx).SetU64(2, ((*ctx).GetU64(9) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                    // bne         v0,zero,$003b52a0
                    if ((*ctx).GetU64(2) == 0UL)
                    {
                    // or          a1,v1,zero
                    (*ctx).SetU64(5, (*ctx).GetU64(3));
                    }
                    // xor         a2,a2,a1
                    (*ctx).SetU64(6, (*ctx).GetU64(6) ^ (*ctx).GetU64(5));
                    // lb          a1,0x0000(a3)
                    (*ctx).SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7))));
                    // mult        a2,a2,t0
                    {
                        // The next byte was already loaded before this multiply, matching guest
                        // order. The signed 64-bit product fills LO and HI, but a2 keeps only the
                        // low 32 bits, so the hash wraps modulo 2^32. The loop condition tests the
                        // preloaded byte and stops at the terminating zero.
                        var product = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(8);
                        (*ctx).LO = unchecked((ulong)(int)product);
                        (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                        (*ctx).SetS32(6, (int)product);
                    }
                    // bne         a1,zero,$003b5274
                    // addiu       a3,a3,0x0001
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                } while (!((*ctx).GetU64(5) == (*ctx).GetU64(0)));
            }
        }
        // andi        v0,a2,0xffff
        (*ctx).SetU64(2, (*ctx).GetU64(6) & 0xffffUL);
        // beq         v0,zero,$003b52c0
        {
            // When the low 16 bits are zero, 0x4567 is stored instead, so the stored halfword is
            // never zero. Otherwise v1 takes the low 16 bits unchanged.
            var c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // addiu       v1,zero,0x4567
            (*ctx).SetS32(3, unchecked(0 + 17767));
            if (!c)
            {
                // addu        v1,v0,zero
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
        }
        // lw          v0,0x0000(a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // jr          ra
        // sh          v1,0x0006(v0)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 0x00000006, (ushort)(*ctx).GetU32(3));
        // The record pointer is reread from a0 because v0 was overwritten. Control then returns
        // through ra once the halfword has been stored at record offset 6.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Auto-generated from 003b5298..003b53c4
    /// </summary>
    public static unsafe void sub_003B5298(CpuContext* ctx, byte* ram)
    {
        // A true result skips the decode entirely, so nothing is written to a1 and v0 is not set.
        if (RuntimeDispatcher.CheckEntry(0x003b5298, ctx, ram))
        {
            return;
        }

        // addu        a3,a0,zero
        (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lb          v0,0x0000(a3)
        (*ctx).SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7))));
        // bltz        v0,$003b52cc
        {
            // bltz tests the sign-extended lb value. Bytes 0x00..0x7F take the one-byte path,
            // where the zero-extended copy from the delay-slot lbu becomes the result and a0
            // advances by 1.
            var c = (*ctx).GetS64(2) < 0;
            // lbu         a0,0x0000(a3)
            (*ctx).SetZ32(4, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)));
            if (!c)
            {
                // addu        a2,a0,zero
                (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                // addiu       a0,a3,0x0001
                (*ctx).SetS32(4, (*ctx).GetS32(7) + 1);
            }
            else
            {
                // andi        v1,a0,0x00e0
                (*ctx).SetU64(3, (*ctx).GetU64(4) & 0xe0UL);
                // addiu       v0,zero,0xc0
                (*ctx).SetS32(2, unchecked(0 + 192));
                // bne         v1,v0,$003b52f8
                var d = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                // andi        v1,a0,0x00f0
                (*ctx).SetU64(3, (*ctx).GetU64(4) & 0xf0UL);
                // A lead byte matching 110xxxxx starts a two-byte sequence. Its low five bits are
                // shifted left by 6 and ORed with the next byte's low six bits, so C3 A9 gives
                // (3<<6)|0x29 = 0xE9, and a0 advances by 2. Continuation bytes are masked, but
                // their top two bits are not checked.
                if (!d)
                {
                    // andi        v0,a0,0x001f
                    (*ctx).SetU64(2, (*ctx).GetU64(4) & 0x1fUL);
                    // lbu         v1,0x0001(a3)
                    (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0x00000001));
                    // sll         a2,v0,0x6
                    (*ctx).SetS32(6, (int)((*ctx).GetU32(2) << 6));
                    // addiu       a0,a3,0x0002
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + 2);
                    // andi        v0,v1,0x003f
                    (*ctx).SetU64(2, (*ctx).GetU64(3) & 0x3fUL);
                    // or          a2,a2,v0
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
                }
                else
                {
                    // addiu       v0,zero,0xe0
                    (*ctx).SetS32(2, unchecked(0 + 224));
                    // bne         v1,v0,$003b532c
                    var f = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                    // lbu         v1,0x0001(a3)
                    (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0x00000001));
                    // A lead byte matching 1110xxxx takes three bytes, so E2 82 AC gives
                    // (2<<12)|(2<<6)|0x2C = 0x20AC. Every other byte with the top bit set,
                    // including 10xxxxxx and 11111xxx, falls to the four-byte branch. That branch
                    // takes the low three bits of the lead byte, reads three more bytes and
                    // advances a0 by 4.
                    if (!f)
                    {
                        // andi        v0,a0,0x000f
                        (*ctx).SetU64(2, (*ctx).GetU64(4) & 0x0fUL);
                        // lbu         t0,0x0002(a3)
                        (*ctx).SetZ32(8, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0x00000002));
                        // sll         a2,v0,0xc
                        (*ctx).SetS32(6, (int)((*ctx).GetU32(2) << 12));
                        // andi        v1,v1,0x003f
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & 0x3fUL);
                        // addiu       a0,a3,0x0003
                        (*ctx).SetS32(4, (*ctx).GetS32(7) + 3);
                        // sll         v1,v1,0x6
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 6));
                        // andi        v0,t0,0x003f
                        (*ctx).SetU64(2, (*ctx).GetU64(8) & 0x3fUL);
                        // or          a2,a2,v1
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(3));
                        // or          a2,a2,v0
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
                    }
                    else
                    {
                        // andi        v0,a0,0x0007
                        (*ctx).SetU64(2, (*ctx).GetU64(4) & 0x7UL);
                        // lbu         t0,0x0002(a3)
                        (*ctx).SetZ32(8, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0x00000002));
                        // sll         a2,v0,0x12
                        (*ctx).SetS32(6, (int)((*ctx).GetU32(2) << 18));
                        // andi        v1,v1,0x003f
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & 0x3fUL);
                        // lbu         a0,0x0003(a3)
                        (*ctx).SetZ32(4, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0x00000003));
                        // sll         v1,v1,0xc
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 12));
                        // andi        v0,t0,0x003f
                        (*ctx).SetU64(2, (*ctx).GetU64(8) & 0x3fUL);
                        // or          a2,a2,v1
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(3));
                        // sll         v0,v0,0x6
                        (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 6));
                        // andi        a0,a0,0x003f
                        (*ctx).SetU64(4, (*ctx).GetU64(4) & 0x3fUL);
                        // or          a2,a2,v0
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
                        // or          a2,a2,a0
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(4));
                        // addiu       a0,a3,0x0004
                        (*ctx).SetS32(4, (*ctx).GetS32(7) + 4);
                    }
                }
            }
        }
        // sw          a2,0x0000(a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(6));
        // addu        v0,a0,zero
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // jr          ra
        // nop
        ;
        // The decoded value has been written as a word to the address in a1, and v0 holds the
        // address just past the consumed bytes when control returns through ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
