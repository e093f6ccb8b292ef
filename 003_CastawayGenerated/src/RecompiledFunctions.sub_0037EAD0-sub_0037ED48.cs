using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0037ead0
    /// </summary>
    public static unsafe void sub_0037EAD0(CpuContext* ctx, byte* ram)
    {
        // Removes at most one record from the ring at a0 whose type word is 1 and whose word at
        // 0x10 equals a1. Ring layout: base at 0, start at 4, end at 8, a pointer at 0xc, capacity
        // in records at 0x10, 20 bytes per record. An empty ring, where start equals end, returns
        // at once.
        if (RuntimeDispatcher.CheckEntry(0x0037EAD0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -128));  // 0x37EAD0: addiu sp, sp, -0x80
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(17));  // 0x37EAD4: sq s1, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(18));  // 0x37EAD8: sq s2, 0x50(sp)
        ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));  // 0x37EADC: addu s1, a0, zero
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(16));  // 0x37EAE0: sq s0, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(19));  // 0x37EAE4: sq s3, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(20));  // 0x37EAE8: sq s4, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(21));  // 0x37EAEC: sq s5, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(22));  // 0x37EAF0: sq s6, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));  // 0x37EAF4: sd ra, 0(sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));  // 0x37EAF8: lw s0, 4(s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));  // 0x37EAFC: lw v0, 8(s1)
        // The comparison is taken before s2 is written, but s2 is set on both paths, so the key is
        // in s2 whenever the loop runs.
        bool bc0 = (ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(2);
        ctx->SetU64(18, (ulong)((ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0))));  // 0x37EB00: addu s2, a1, zero
        if (bc0)
        {
            // s4 becomes 0xCCCCCCCD, the inverse of 5 modulo 2^32. Multiplying an exact multiple
            // of 20 by it and shifting right by 2 divides by 20. Example: 60 bytes gives 12 after
            // the multiply and 3 records after the shift.
            ctx->SetS32(20, (int)-859045888u);  // 0x37EB08: lui s4, 0xccd0
            ctx->SetS32(19, (int)5111808u);  // 0x37EB0C: lui s3, 0x4e00
            ctx->SetS32(21, (int)5111808u);  // 0x37EB10: lui s5, 0x4e00
            ctx->SetU64(20, (ulong)(ulong)(ctx->GetU64(20) | 52429u));  // 0x37EB14: ori s4, s4, 0xccd
            // s6 holds the record size of 20 for the byte-length products when the match is not
            // below end.
            ctx->SetS32(22, 20);  // 0x37EB18: addiu s6, zero, 0x14
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));  // 0x37EB1C: lw v1, 0(s0)
            while (true)
            {
                ctx->SetS32(2, 1);  // 0x37EB20: addiu v0, zero, 1
                bool bc1 = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                if (!bc1)
                {
                    // Records of any other type are passed over, and a1 carries the current record
                    // to sub_0037EF58.
                    ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))));  // 0x37EB24: addu a1, s0, zero
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));  // 0x37EB2C: lw v0, 0x10(s0)
                    bool bc2 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(18);
                    if (bc2)
                    {
                        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))));  // 0x37EB30: addu a1, s0, zero
                    }
                    else
                    {
                        // The record pointed to by the word at 0xc is kept even when it matches,
                        // so this routine never removes it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 12)));  // 0x37EB3C: lw v0, 0xc(s1)
                        bool bc3 = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(2);
                        if (bc3)
                        {
                            ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))));  // 0x37EB40: addu a1, s0, zero
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));  // 0x37EB48: lw v0, 8(s1)
                            // This is an unsigned compare of sign-extended 32-bit addresses. It is
                            // true when the match lies below end, so the records after it are
                            // shifted down and end moves back.
                            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1u : 0u);
                            bool bc4 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            // a1 must be built from s3 before s3 is overwritten with 20 a few
                            // lines on. After that s3 no longer holds the upper address half, so
                            // this path has to leave the loop.
                            ctx->SetS32(5, (int)(ctx->GetS32(19) + 2064));  // 0x37EB50: addiu a1, s3, 0x810
                            if (!bc4)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8)));  // 0x37EB58: lw v1, 8(s2)
                                ctx->SetS32(6, (int)(ctx->GetS32(21) + 744));  // 0x37EB5C: addiu a2, s5, 0x2e8
                                ctx->SetS32(7, (int)1917);  // 0x37EB60: addiu a3, zero, 0x77d
                                // The table pointer is the word at 8 of the key. a0 is the key
                                // plus the signed halfword at 0x10 of that table, and the call
                                // target is the word at 0x14. a3 carries 1917 here and 1924 on the
                                // other side.
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));  // 0x37EB64: lh a0, 0x10(v1)
                                ctx->SetS32(19, (int)20);  // 0x37EB68: addiu s3, zero, 0x14
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20)));  // 0x37EB6C: lw v0, 0x14(v1)
                                ctx->SetU64(31, 3664756ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // 0x37EB78: addu a0, s2, a0
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // 0x37EB74: jalr v0
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));  // 0x37EB7C: lw a2, 8(s1)
                                ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))));  // 0x37EB80: addu a0, s0, zero
                                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(16)));  // 0x37EB84: subu a2, a2, s0
                                {
                                    // Only the low 32 bits of the product are kept. That wrap is
                                    // what makes the inverse-of-5 division exact, and it is exact
                                    // only when the byte distance is a multiple of 20.
                                    long prod0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                                    ctx->LO = (ulong)(int)prod0;
                                    ctx->HI = (ulong)(int)(prod0 >> 32);
                                    ctx->SetS32(6, (int)prod0);  // 0x37EB88: mult a2, a2, s4
                                }
                                // sra is arithmetic, so a negative distance stays negative.
                                ctx->SetS32(6, (int)(ctx->GetS32(6) >> 2));  // 0x37EB8C: sra a2, a2, 2
                                // This counts the records after the match, not the match itself.
                                // Example: end 60 bytes past the match gives 3, minus 1 is 2,
                                // which becomes 40 bytes below.
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));  // 0x37EB90: addiu a2, a2, -1
                                {
                                    long prod1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(19);
                                    ctx->LO = (ulong)(int)prod1;
                                    ctx->HI = (ulong)(int)(prod1 >> 32);
                                    ctx->SetU64(6, ctx->LO);  // 0x37EB94: mult a2, a2, s3
                                }
                                ctx->SetU64(31, 3664796ul);
                                // sub_0047C384 gets the match in a0, the record after it in a1,
                                // and the byte length of the records after it in a2.
                                ctx->SetS32(5, (int)(ctx->GetS32(4) + 20));  // 0x37EBA0: addiu a1, a0, 0x14
                                sub_0047C384(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));  // 0x37EBA4: lw v0, 8(s1)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));  // 0x37EBA8: lw a0, 0(s1)
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -20));  // 0x37EBAC: addiu v0, v0, -0x14
                                // End moves back one record. If that falls below base, end wraps
                                // to the last slot, base plus (capacity - 1) * 20. Example:
                                // capacity 8 gives base + 140.
                                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(4) ? 1u : 0u);
                                bool bc5 = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                                if (bc5)
                                {
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), (uint)(uint)ctx->GetS32(2));  // 0x37EBB8: sw v0, 8(s1)
                                    // The loop ends after one removal, so any later matching
                                    // records stay.
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));  // 0x37EBBC: lw v0, 0x10(s1)
                                {
                                    long prod2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(19);
                                    ctx->LO = (ulong)(int)prod2;
                                    ctx->HI = (ulong)(int)(prod2 >> 32);
                                    ctx->SetS32(2, (int)prod2);  // 0x37EBC0: mult v0, v0, s3
                                }
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -20));  // 0x37EBC4: addiu v0, v0, -0x14
                                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));  // 0x37EBC8: addu v0, a0, v0
                                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), (uint)(uint)ctx->GetS32(2));
                                break;
                            }
                            // When the match is not below end, the records from start up to it are
                            // shifted up by one and start advances instead.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(16) ? 1u : 0u);
                            bool bc6 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            ctx->SetS32(6, (int)(ctx->GetS32(21) + 744));
                            if (!bc6)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8)));
                                ctx->SetS32(5, (int)(ctx->GetS32(19) + 2064));
                                ctx->SetS32(7, (int)1924);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20)));
                                ctx->SetU64(31, 3664888ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                                // a2 is the byte distance from start to the match. It is turned
                                // into a record count, then back to bytes with s6. Example: 40
                                // bytes gives 2 records and a length of 40.
                                ctx->SetS32(6, (int)(ctx->GetS32(16) - ctx->GetS32(4)));
                                ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
                                {
                                    long prod3 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                                    ctx->LO = (ulong)(int)prod3;
                                    ctx->HI = (ulong)(int)(prod3 >> 32);
                                    ctx->SetS32(6, (int)prod3);
                                }
                                ctx->SetS32(6, (int)(ctx->GetS32(6) >> 2));
                                {
                                    long prod4 = (long)ctx->GetS32(6) * (long)ctx->GetS32(22);
                                    ctx->LO = (ulong)(int)prod4;
                                    ctx->HI = (ulong)(int)(prod4 >> 32);
                                    ctx->SetU64(6, ctx->LO);
                                }
                                ctx->SetU64(31, 3664924ul);
                                // The arguments are reversed from the other side: a0 is start plus
                                // 20 and a1 is start.
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
                                sub_0047C384(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                                {
                                    long prod5 = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                                    ctx->LO = (ulong)(int)prod5;
                                    ctx->HI = (ulong)(int)(prod5 >> 32);
                                    ctx->SetS32(3, (int)prod5);
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                // Start advances one record. If it reaches base plus capacity *
                                // 20, it wraps to base. Example: with capacity 8, start at base +
                                // 140 becomes base.
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + 20));
                                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                                ctx->SetU64(3, (ulong)(ctx->GetU64(2) ^ ctx->GetU64(3)));
                                if (ctx->GetU64(3) == 0ul)
                                {
                                    ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
                                }
                                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), (uint)(uint)ctx->GetS32(2));
                                break;
                            }
                            // If the match is at start, nothing is shifted and start just advances
                            // with the same wrap. If start lies above the match, the record is
                            // passed over.
                            bool bc8 = ((ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(3));
                            ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))));
                            if (!bc8)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));
                                ctx->SetS32(3, (int)(ctx->GetS32(16) + 20));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                {
                                    long prod6 = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                                    ctx->LO = (ulong)(int)prod6;
                                    ctx->HI = (ulong)(int)(prod6 >> 32);
                                    ctx->SetS32(2, (int)prod6);
                                }
                                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) ^ ctx->GetU64(2)));
                                if (ctx->GetU64(2) == 0ul)
                                {
                                    ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
                                }
                                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), (uint)(uint)ctx->GetS32(3));
                                break;
                            }
                        }
                    }
                }
                ctx->SetU64(31, 3665016ul);
                ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))));
                // sub_0037EF58 is called with the ring in a0 and the current record in a1, and its
                // v0 becomes the next current record.
                sub_0037EF58(ctx, ram);
                ctx->SetU64(16, (ulong)((ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))));
                // End is read again on every pass, and the walk stops as soon as the next record
                // equals it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));
                bool bc10 = (ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(2);
                if (!bc10) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));  // 0x37EC3C: lq s0, 0x70(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));  // 0x37EC44: lq s1, 0x60(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));  // 0x37EC4C: lq s2, 0x50(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));  // 0x37EC54: lq s3, 0x40(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));  // 0x37EC5C: lq s4, 0x30(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));  // 0x37EC64: lq s5, 0x20(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));  // 0x37EC6C: lq s6, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));  // 0x37EC74: ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0037ecb0
    /// </summary>
    public static unsafe void sub_0037ECB0(CpuContext* ctx, byte* ram)
    {
        // Returns in v0 the number of records from start to end, and sub_0037ED48 uses this as its
        // loop bound. Equal start and end gives 0.
        if (RuntimeDispatcher.CheckEntry(0x0037ECB0u, ctx, ram)) return;
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));  // 0x37ECB0: addu a1, a0, zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));  // 0x37ECB4: lw v1, 4(a1)
        ctx->SetS32(4, (int)-859045888u);  // 0x37ECB8: lui a0, 0xccd0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));  // 0x37ECBC: lw v0, 8(a1)
        ctx->SetU64(4, (ulong)(ulong)(ctx->GetU64(4) | 52429u));  // 0x37ECC0: ori a0, a0, 0xccd
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));  // 0x37ECC4: subu v0, v0, v1
        {
            long prod0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)prod0;
            ctx->HI = (ulong)(int)(prod0 >> 32);
            ctx->SetS32(2, (int)prod0);  // 0x37ECC8: mult v0, v0, a0
        }
        // A negative count means end has wrapped below start, so capacity is added. Example:
        // capacity 8, start slot 6, end slot 2 gives -80 bytes, which is -4 records, plus 8 gives
        // 4.
        ctx->SetS32(3, (int)(ctx->GetS32(2) >> 2));  // 0x37ECCC: sra v1, v0, 2
        bool bc11 = ctx->GetS64(3) < 0L;  // 0x37ECD0: bltz v1
        if (bc11)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 16)));  // 0x37ECD8: lw v0, 0x10(a1)
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0))));  // 0x37ECD4: addu v0, v1, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0x37ECDC: jr ra
    }

    /// <summary>
    /// sub_0037ecf0
    /// </summary>
    public static unsafe void sub_0037ECF0(CpuContext* ctx, byte* ram)
    {
        // Returns in v0 the address of record a1, counted from start and wrapped by capacity.
        // Example: capacity 8, start slot 6, a1 of 3 gives 9 mod 8 = 1, which is base + 20.
        if (RuntimeDispatcher.CheckEntry(0x0037ECF0u, ctx, ram)) return;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));  // 0x37ECF0: lw a3, 0(a0)
        ctx->SetS32(3, (int)-859045888u);  // 0x37ECF4: lui v1, 0xccd0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));  // 0x37ECF8: lw v0, 4(a0)
        ctx->SetU64(3, (ulong)(ulong)(ctx->GetU64(3) | 52429u));  // 0x37ECFC: ori v1, v1, 0xccd
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 16)));  // 0x37ED00: lw a2, 0x10(a0)
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(7)));  // 0x37ED04: subu v0, v0, a3
        {
            long prod0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)prod0;
            ctx->HI = (ulong)(int)(prod0 >> 32);
            ctx->SetS32(2, (int)prod0);  // 0x37ED08: mult v0, v0, v1
        }
        bool bc12 = (ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(0);
        // A zero capacity triggers break 7 before the divide. If control returns, the block below
        // still completes without a .NET exception.
        if (bc12) RuntimeDispatcher.Break(ctx, ram, 7u);
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));  // 0x37ED14: sra v0, v0, 2
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));  // 0x37ED18: addu v0, v0, a1
        {
            int dividend = ctx->GetS32(2);
            int divisor = ctx->GetS32(6);
            // C# integer division throws on a zero divisor, so LO and HI are set directly here.
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                // int.MinValue / -1 throws OverflowException in C#, so the quotient is set to
                // int.MinValue and the remainder to 0 here.
                ctx->LO = unchecked((ulong)(long)int.MinValue);
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
        }
        ctx->SetU64(3, ctx->HI);
        // The C# remainder takes the sign of the dividend, so a negative index gives a negative
        // remainder, which is lifted by adding capacity. Example: capacity 8, start slot 0, a1 of
        // -1 gives a remainder of -1, which becomes 7, so base + 140.
        bool bc13 = ctx->GetS64(3) >= 0L;
        ctx->SetS32(2, (int)20);  // 0x37ED24: addiu v0, zero, 0x14
        if (!bc13)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(6)));  // 0x37ED2C: addu v1, v1, a2
            {
                long prod1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod1;
                ctx->HI = (ulong)(int)(prod1 >> 32);
                ctx->SetS32(4, (int)prod1);
            }
            ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(7)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        {
            long prod2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod2;
            ctx->HI = (ulong)(int)(prod2 >> 32);
            ctx->SetS32(4, (int)prod2);  // 0x37ED30: mult a0, v1, v0
        }
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(7)));  // 0x37ED34: addu v0, a0, a3
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0037ed48
    /// </summary>
    public static unsafe void sub_0037ED48(CpuContext* ctx, byte* ram)
    {
        // Walks every record from start. Type-1 and type-2 records are passed to the function
        // whose pointer is read from memory, with a0 always 0; records of other types are skipped.
        if (RuntimeDispatcher.CheckEntry(0x0037ED48u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -160));  // 0x37ED48: addiu sp, sp, -0xa0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(20));  // 0x37ED4C: sq s4, 0x50(sp)
        ctx->SetU64(20, (ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));  // 0x37ED50: addu s4, a0, zero
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(17));  // 0x37ED54: sq s1, 0x80(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(18));  // 0x37ED58: sq s2, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(16));  // 0x37ED5C: sq s0, 0x90(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(19));  // 0x37ED60: sq s3, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(21));  // 0x37ED64: sq s5, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(22));  // 0x37ED68: sq s6, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(23));  // 0x37ED6C: sq s7, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(30));  // 0x37ED70: sq fp, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));  // 0x37ED74: sd ra, 0(sp)
        ctx->SetU64(31, 3665280ul);
        ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))));  // 0x37ED80: addu s1, zero, zero
        // The count is taken once, so the loop bound does not follow any changes the callbacks
        // make to the ring.
        sub_0037ECB0(ctx, ram);
        ctx->SetU64(18, (ulong)((ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))));  // 0x37ED84: addu s2, v0, zero
        // A zero or negative count skips the loop. s3 is set on both paths.
        bool bc14 = ctx->GetS64(18) <= 0L;  // 0x37ED88: blez s2
        ctx->SetS32(19, (int)4849664u);  // 0x37ED8C: lui s3, 0x4a00
        if (!bc14)
        {
            ctx->SetS32(30, (int)5111808u);  // 0x37ED94: lui fp, 0x4e00
            ctx->SetS32(23, 2);  // 0x37ED98: addiu s7, zero, 2
            ctx->SetS32(22, (int)5111808u);  // 0x37ED9C: lui s6, 0x4e00
            ctx->SetS32(21, (int)5111808u);  // 0x37EDA0: lui s5, 0x4e00
            ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0))));  // 0x37EDA8: addu a0, s4, zero
            bool bc15;
            do
            {
                ctx->SetU64(31, 3665320ul);
                ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))));
                sub_0037ECF0(ctx, ram);
                ctx->SetU64(16, (ulong)((ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))));  // 0x37EDB4: addu s0, v0, zero
                ctx->SetS32(3, (int)1);  // 0x37EDB8: addiu v1, zero, 1
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));  // 0x37EDBC: lw v0, 0(s0)
                bool bc16 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(3);
                // a0 is cleared for the callback, which is why it is set back to the ring at the
                // end of each pass, before the next sub_0037ECF0 call.
                ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))));  // 0x37EDC0: addu a0, zero, zero
                if (!bc16)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));  // 0x37EDC8: lw a1, 0x10(s0)
                    // int plus uint is computed as long. The uint cast keeps only the low 32 bits,
                    // so the offset acts as -0xA54 from s3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4294964652u)));
                    ctx->SetU64(31, 3665356ul);
                    ctx->SetS32(6, (int)(ctx->GetS32(30) + 2112));  // 0x37EDD4: addiu a2, fp, 0x840
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // 0x37EDD8: jalr v0
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));  // 0x37EDDC: addiu s1, s1, 1
                }
                else
                {
                    // A type-2 record makes two calls, one with its word at 8 and one with its
                    // word at 0xc, each with a different a2.
                    bool bc17 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(23);
                    if (bc17)
                    {
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));  // 0x37EDE4: addiu s1, s1, 1
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8)));  // 0x37EDEC: lw a1, 8(s0)
                        ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))));  // 0x37EDF0: addu a0, zero, zero
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4294964652u)));
                        ctx->SetU64(31, 3665392ul);
                        ctx->SetS32(6, (int)(ctx->GetS32(22) + 2152));  // 0x37EE00: addiu a2, s6, 0x868
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // 0x37EE04: jalr v0
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));  // 0x37EE08: lw a1, 0xc(s0)
                        ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4294964652u)));
                        ctx->SetU64(31, 3665412ul);
                        ctx->SetS32(6, (int)(ctx->GetS32(21) + 2192));  // 0x37EE18: addiu a2, s5, 0x890
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // 0x37EE1C: jalr v0
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));  // 0x37EE20: addiu s1, s1, 1
                    }
                }
                // This is a signed compare of the index against the count taken before the loop.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u));  // 0x37EE24: slt v0, s1, s2
                bc15 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);  // 0x37EE28: bnez v0
                ctx->SetU64(4, (ulong)((ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0))));  // 0x37EE2C: addu a0, s4, zero
            } while (bc15);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144)));  // 0x37EE54: lq s0, 0x90(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));  // 0x37EE5C: lq s1, 0x80(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));  // 0x37EE64: lq s2, 0x70(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));  // 0x37EE6C: lq s3, 0x60(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));  // 0x37EE74: lq s4, 0x50(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));  // 0x37EE7C: lq s5, 0x40(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));  // 0x37EE84: lq s6, 0x30(sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));  // 0x37EE8C: lq s7, 0x20(sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));  // 0x37EE94: lq fp, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));  // 0x37EE9C: ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
