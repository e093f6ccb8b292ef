/*
 * Walks a range of 32-byte entries in a table reached through the first argument register. For
 * each entry it calls through function pointers found on the entry's object, settles a record
 * index, and runs a helper with an eight-slot buffer. It then turns those slots into entry
 * pointers stored in a second array, which also has a 32-byte stride. The start index and limit
 * come from the second argument's structure at offsets 168 and 172, and the limit is re-read after
 * every entry. A float total, built from two object fields whenever two returned halfwords differ,
 * comes back in FPU register 0, and every callee-saved register it touches is spilled to a
 * 272-byte frame and restored.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to hold the table base and register 5 a structure holding the start index
    /// at 168 and the limit at 172.
    /// </summary>
    public static void sub_00181480(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address, the body is skipped: no frame is
        // built and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00181480u, ctx, ram)) { return; }
        // Frame layout: eight 8-byte slots at 16–79, halfwords at 80, 82 and 84, saved pointers at
        // 88 and 92, return address at 96, saved registers at 112–255, and FPU saves at 256 and
        // 264.
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + unchecked((int)(-272)))));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(208))), ctx->GetVec(18));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(160))), ctx->GetVec(21));
        Write32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(256))), ctx->GetFpuBits(20));
        // Register 21 keeps the second argument for the whole call, because the loop re-reads the
        // limit through it while register 5 is reused as an argument.
        ctx->SetU64(21, unchecked((ulong)(((ulong)(ctx->GetU64(5))) + ((ulong)(ctx->GetU64(0))))));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(240))), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(224))), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(192))), ctx->GetVec(19));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(176))), ctx->GetVec(20));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(144))), ctx->GetVec(22));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(128))), ctx->GetVec(23));
        Write128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(112))), ctx->GetVec(30));
        Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(96))), ctx->GetU64(31));
        Write32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(264))), ctx->GetFpuBits(21));
        // The float total starts at zero from register 0 and is returned unchanged if the loop
        // never runs.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        ctx->SetS32(17, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(21))) + unchecked((uint)(168)))))));
        ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(21))) + unchecked((uint)(172)))))));
        // This is a signed compare, so start 3 and limit 5 visits entries 3 and 4, while start >=
        // limit jumps straight to the epilogue.
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? (ulong)1 : 0)));
        bool br0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 keeps the table base, and every entry, record and result address below is an
        // offset from it.
        ctx->SetU64(18, unchecked((ulong)(((ulong)(ctx->GetU64(4))) + ((ulong)(ctx->GetU64(0))))));
        if (!br0)
        {
            ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(16)))));
            ctx->SetS32(3, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(80)))));
            // FPU register 21 receives this fixed bit pattern, which is the fill value written
            // beside each slot.
            ctx->SetS32(1, unchecked((int)(-1082130432)));
            ctx->SetFpuBits(21, ctx->GetU32(1));
            ctx->SetS32(30, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(82)))));
            // Pointers to the slot buffer at sp+16 and to the halfwords at sp+80 are parked at 88
            // and 92, so they can be reloaded after calls that reuse the argument registers.
            Write32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(88))), ctx->GetU32(2));
            ctx->SetS32(23, unchecked((int)(((int)(ctx->GetS32(18))) + unchecked((int)(24)))));
            Write32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(92))), ctx->GetU32(3));
            // Registers 19 and 22 both hold -1: 19 is the empty-slot marker, written as 0xFFFF,
            // and 22 is the end value of the fill loop's countdown.
            ctx->SetS32(19, unchecked((int)(-1)));
            ctx->SetS32(22, unchecked((int)(-1)));
            // Index times 32 is the byte offset of the current entry, and it is recomputed at the
            // loop bottom after the index has moved.
            ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(17))) << 5)));
            bool brOuter;
            do
            {
                ctx->SetU64(5, unchecked((ulong)(((ulong)(ctx->GetU64(29))) + ((ulong)(ctx->GetU64(0))))));
                ctx->SetS32(3, unchecked((int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(2))))));
                // The index is bumped before the work, so the bottom test compares the next index
                // against the limit.
                ctx->SetS32(17, unchecked((int)(((int)(ctx->GetS32(17))) + unchecked((int)(1)))));
                // The entry's object pointer sits at base + index*32 + 52, and register 16 keeps
                // it for every call in this iteration.
                ctx->SetS32(16, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(3))) + unchecked((uint)(52)))))));
                // The result row for this entry is base + 16408 + index*32, so index 2 gives base
                // + 16472; the eight words written at the end land there.
                ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(2))) + unchecked((int)(16408)))));
                ctx->SetS32(20, unchecked((int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(2))))));
                // The object's first word points to a table, where the signed halfword at 360 is
                // added to the object pointer to form the first argument and the word at 364 is
                // the call target, called with sp as the second argument.
                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(16)))));
                ctx->SetS32(4, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(2))) + unchecked((uint)(360)))))))));
                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2))) + unchecked((uint)(364)))))));
                uint t0 = ctx->GetU32(3);
                // Register 31 gets the address the callee returns to, as before every call below.
                ctx->SetU64(31, unchecked((ulong)(1578284)));
                ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(16))) + ((int)(ctx->GetS32(4))))));
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(16)))));
                // Resets eight 8-byte slots at sp+16..sp+79, each with halfword 0xFFFF and the FPU
                // fill value at +4; the counter runs 7 down to -1, so the body runs exactly eight
                // times.
                ctx->SetS32(3, unchecked((int)(7)));
                bool br1;
                do
                {
                    Write16(ctx, ram, ctx->GetU32(2), unchecked((ushort)(ctx->GetU32(19))));
                    ctx->SetS32(3, unchecked((int)(((int)(ctx->GetS32(3))) + unchecked((int)(-1)))));
                    Write32(ctx, ram, (uint)(((uint)(ctx->GetU32(2))) + unchecked((uint)(4))), ctx->GetFpuBits(21));
                    br1 = ctx->GetU64(3) == ctx->GetU64(22);
                    ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(2))) + unchecked((int)(8)))));
                } while (!br1);
                // If the object has a word at offset 56, it is called with the word at 60, zero,
                // sp+80 and sp+82, and the halfword left at sp+82 becomes the record index.
                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(56)))))));
                bool br2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, unchecked((ulong)(((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))))));
                if (!br2)
                {
                    ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(60)))))));
                    ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(92)))))));
                    uint t1 = ctx->GetU32(2);
                    ctx->SetU64(31, unchecked((ulong)(1578348)));
                    ctx->SetU64(7, unchecked((ulong)(((ulong)(ctx->GetU64(30))) + ((ulong)(ctx->GetU64(0))))));
                    RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                    ctx->SetS32(2, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82)))))))));
                }
                else
                {
                    // Without that function both halfwords at 80 and 82 become 0xFFFF, so the
                    // index reads back as -1 and the second lookup is skipped.
                    Write16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82))), unchecked((ushort)(ctx->GetU32(19))));
                    Write16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(80))), unchecked((ushort)(ctx->GetU32(19))));
                    ctx->SetS32(2, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82)))))))));
                }
                // Only an index of zero leads to the second lookup, and register 4 gets the
                // zero-extended halfword either way for the record step.
                bool br4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(4, Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82)))));
                if (br4)
                {
                    // The word at offset 52 is tested as a call target; if present, it is called
                    // with the word at 64, zero, sp+80 and sp+84, otherwise the halfwords at 84
                    // and 80 are zeroed.
                    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(52)))))));
                    bool br5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, unchecked((ulong)(((ulong)(ctx->GetU64(0))) + ((ulong)(ctx->GetU64(0))))));
                    if (!br5)
                    {
                        ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(64)))))));
                        ctx->SetS32(6, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(80)))));
                        uint t2 = ctx->GetU32(2);
                        ctx->SetU64(31, unchecked((ulong)(1578404)));
                        ctx->SetS32(7, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(84)))));
                        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                        ctx->SetS32(3, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(84)))))))));
                    }
                    else
                    {
                        Write16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(84))), unchecked((ushort)(ctx->GetU32(0))));
                        Write16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(80))), unchecked((ushort)(ctx->GetU32(0))));
                        ctx->SetS32(3, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(84)))))))));
                    }
                    ctx->SetS32(2, unchecked((int)(unchecked((short)(Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82)))))))));
                    // The object adds to the total only when the halfword at 84 differs from the
                    // one at 82.
                    bool br10 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetZ32(4, Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(82)))));
                    if (!br10)
                    {
                        // The contribution is field144 × (field204 × k) × (field204 × k), where k
                        // is the constant placed in FPU register 2, and it is added into FPU
                        // register 20.
                        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(204)))));
                        ctx->SetS32(1, unchecked((int)(1048576000)));
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16))) + unchecked((uint)(144)))));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
                    }
                }
                // Shifting left and then arithmetically right by 16 sign-extends the halfword, so
                // 0x0002 stays 2 and 0xFFFF becomes -1.
                ctx->SetS32(4, unchecked((int)(((uint)(ctx->GetU32(4))) << 16)));
                ctx->SetS32(2, unchecked((int)(184)));
                ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(4))) >> 16)));
                ctx->SetU64(5, unchecked((ulong)(((ulong)(ctx->GetU64(29))) + ((ulong)(ctx->GetU64(0))))));
                // The record offset is index × 184, mirrored into LO/HI the way the multiply would
                // leave them; index 2 gives 368.
                long prod = unchecked((long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2)));
                ctx->LO = unchecked((ulong)(int)(prod));
                ctx->HI = unchecked((ulong)(int)(prod >> 32));
                ctx->SetS32(3, unchecked((int)(prod)));
                // Helper arguments are sp, the record's words at 176 and 180, base+24 as the entry
                // array, the slot buffer at sp+16 and the slot count 8.
                ctx->SetU64(8, unchecked((ulong)(((ulong)(ctx->GetU64(23))) + ((ulong)(ctx->GetU64(0))))));
                ctx->SetS32(9, unchecked((int)(((int)(ctx->GetS32(29))) + unchecked((int)(16)))));
                ctx->SetS32(10, unchecked((int)(8)));
                ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(3))) + ((int)(ctx->GetS32(18))))));
                // The first argument is base + 24604 + index*184, so index 2 gives base + 24972.
                ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(4))) + unchecked((int)(24604)))));
                ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(4))) + unchecked((uint)(176)))))));
                ctx->SetU64(31, unchecked((ulong)(1578520)));
                ctx->SetS32(7, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(4))) + unchecked((uint)(180)))))));
                sub_00194F48(ctx, ram);
                // The slot buffer pointer is reloaded from the frame, because register 4 carried
                // the record address into the helper; register 5 counts 7 down to -1, giving eight
                // words.
                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(88)))))));
                ctx->SetS32(6, unchecked((int)(-1)));
                ctx->SetU64(3, unchecked((ulong)(((ulong)(ctx->GetU64(20))) + ((ulong)(ctx->GetU64(0))))));
                ctx->SetS32(5, unchecked((int)(7)));
                bool brSlot;
                do
                {
                    ctx->SetS32(2, unchecked((int)(unchecked((short)(Read16(ctx, ram, ctx->GetU32(4)))))));
                    // A slot holding -1 stores zero, while any other index n stores base + 24 +
                    // n*32, the same entries the outer loop walks; n = 3 gives base + 120.
                    bool brEmpty = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(2))) << 5)));
                    if (!brEmpty)
                    {
                        ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(2))) + unchecked((int)(24)))));
                        ctx->SetS32(2, unchecked((int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(2))))));
                        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    }
                    else
                    {
                        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    }
                    ctx->SetS32(3, unchecked((int)(((int)(ctx->GetS32(3))) + unchecked((int)(4)))));
                    ctx->SetS32(5, unchecked((int)(((int)(ctx->GetS32(5))) + unchecked((int)(-1)))));
                    // The loop continues while the counter is non-negative, so exactly eight words
                    // fill the 32-byte result row.
                    brSlot = ctx->GetS64(5) >= 0L;
                    ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(4))) + unchecked((int)(8)))));
                } while (brSlot);
                // The limit is re-read from offset 172 on every pass, so the comparison uses its
                // value as it stands after this entry's calls.
                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(21))) + unchecked((uint)(172)))))));
                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? (ulong)1 : 0)));
                brOuter = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(17))) << 5)));
            } while (brOuter);
        }
        // The accumulated float is copied into FPU register 0 as the result before FPU registers
        // 20 and 21 are restored.
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        // Each register saved in the prologue is restored from the same offset it was written to.
        ctx->SetVec(16, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(240)))));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(224)))));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(208)))));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(192)))));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(176)))));
        ctx->SetVec(21, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(160)))));
        ctx->SetVec(22, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(144)))));
        ctx->SetVec(23, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(128)))));
        ctx->SetVec(30, Read128(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(112)))));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(96)))));
        ctx->SetFpuBits(21, Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(264)))));
        ctx->SetFpuBits(20, Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(29))) + unchecked((uint)(256)))));
        // Releases the 272-byte frame only after all restores have read from it.
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + unchecked((int)(272)))));
        // Hands control back to the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
