/*
 * Two routines run against a CPU register context and a byte-addressed RAM block, reading
 * registers through ctx and memory through Ps2Memory. The first walks a 256-slot table of chained
 * entries found at register 4 plus 84. For every entry it reaches, it invokes a routine on each
 * non-null pointer in eight slots at entry offsets 64 to 92 and zeroes that slot. The second
 * clears three pointer fields of the record in register 5 the same way and may make further calls
 * on the object in the record's first word. It then zeroes that word and calls sub_0034AFB8 when
 * the record's word at 204 equals 1. Both store their used registers from 16 upward and register
 * 31 in a frame below register 29, and reload them before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The walk uses a 12-byte cursor of table base, index and current entry, kept as stack
    /// records. The record at sp+32 finds the first entry, sp+0 is the live cursor, sp+48 holds the
    /// end marker of base, 256 and 0, and sp+16 is scratch space for the comparison.
    /// </summary>
    public static void sub_0021F158(CpuContext* ctx, byte* ram)
    {
        // Function entry: 0x0021F158
        if (RuntimeDispatcher.CheckEntry(0x0021F158, ctx, ram)) return;

        // Opens a 144-byte frame: saved registers go at offsets 64 to 143, leaving offsets 0 to 63
        // for the cursor records.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -144);  // 0021F158
        ctx->SetS32(2, (int)ctx->GetS32(4) + 84);  // 0021F15c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));  // 0021F164
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));  // 0021F168
        ctx->SetS32(19, (int)ctx->GetS32(29) + 48);  // 0021F16c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));  // 0021F170
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));  // 0021F174
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));  // 0021F17c
        // sp+4 is zeroed here, but it is overwritten when the cursor at sp+32 is copied down to
        // sp+0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // 0021F188
        // Slot 0 of the table is tested directly: a non-zero word becomes the first entry with
        // index 0, and the scan below is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));  // 0021F188
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));  // 0021F190
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));  // 0021F194
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));  // 0021F198
        {
            // The slot 0 test is taken before the index at sp+36 is zeroed; the zeroing happens on
            // both outcomes.
            bool b0021F1A0 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));  // 0021F19c
            if (!b0021F1A0)
            {
                bool b0021F1A4 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));  // 0021F1a4
                if (b0021F1A4) goto L0x0021F1A8;
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));  // 0021F1B0
        // Scans slots 1 to 255 for the first non-zero word. The index is written to sp+36 before
        // the bound test, so when nothing is found the cursor ends as base, 256 and 0, which
        // matches the end marker and makes the walk do nothing. Example: slots 0 to 2 empty and
        // slot 3 set gives index 3, byte offset 12, and the word at base+12 as the entry.
        while (true)
        {
            ctx->SetS32(2, (int)ctx->GetS32(2) + 1);  // 0021F1B8
            ctx->SetS32(3, (int)ctx->GetU32(2) << 2);  // 0021F1c0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));  // 0021F1c8
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)256 ? 1 : 0));  // 0021F1cc
            bool b0021F1D4 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is reloaded with the base before the exit test acts, so both the exit and
            // the in-range path start from the base.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));  // 0021F1d0
            if (b0021F1D4) goto L0x0021F1A8;
            ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));  // 0021F1D8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // 0021F1dc
            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));  // 0021F1EC
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));  // 0021F1F0
    L0x0021F1A8:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);  // 0021f1a8
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);  // 0021F1A8
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));  // 0021F1F8
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);  // 0021f1b4
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);  // 0021F1B4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));  // 0021F1B4
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);  // 0021f1bc
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);  // 0021F1BC
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));  // 0021F204
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);  // 0021f1c8
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // 0021F1C8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));  // 0021F1C8
        {
            bool b0021F1CC = true;
            // Register 18 keeps the table base so the end marker can be rebuilt on every pass; the
            // jump goes straight to the comparison with 256 as the end index.
            ctx->SetS32(18, (int)ctx->GetS32(4) + 84);  // 0021F1CC
            if (b0021F1CC) goto L0x0021F4E8;
        }
    L0x0021F1D4:
        ctx->SetS32(17, 7);  // 0021F1D4
        ctx->SetS32(16, (int)ctx->GetS32(2) + 64);  // 0021F1d8
        bool b0021F21C;
        do
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // 0021F1E0
            ctx->SetS32(17, (int)ctx->GetS32(17) + -1);  // 0021F1e4
            bool b0021F1E8 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);  // 0021F1E8
            if (!b0021F1E8)
            {
                // For a non-null slot, the object's first word points to a table. The signed
                // 16-bit value at +8 is added to the object pointer to form register 4, the word
                // at +12 is the routine called, and register 5 carries 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // 0021F1F0
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // 0021F1F0
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // 0021F200
                uint ft0021F200 = ctx->GetU32(3);  // 0021F200
                // Register 31 receives a fixed value before the call; its entry value was saved at
                // sp+64 and is reloaded before OnReturn.
                ctx->SetU64(31, (ulong)2224692);  // 0021F200
                ctx->SetS32(4, (int)ctx->GetS32(6) + ctx->GetS32(4));  // 0021F200
                RuntimeDispatcher.CallIndirect(ft0021F200, ctx, ram);
                // The slot is zeroed only after the call, so the called routine still sees it set.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));  // 0021F214
            }
            b0021F21C = ctx->GetS64(17) >= 0L;
            ctx->SetS32(16, (int)ctx->GetS32(16) + 4);  // 0021F220
        } while (b0021F21C);
        // Advancing follows the chain word at entry+212. If it is non-zero, it becomes the new
        // current entry with the same index. If it is zero, the index at sp+4 is bumped and the
        // bucket scan below resumes from there.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));  // 0021F224
        {
            bool b0021F280 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 points at the live cursor at sp+0 for the bucket scan.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // 0021F280
            if (!b0021F280)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));  // 0021F288
                {
                    bool b0021F294 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));  // 0021F294
                    if (!b0021F294)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));  // 0021F2A0
                        ctx->SetS32(2, (int)ctx->GetS32(2) + 1);  // 0021F2a8
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));  // 0021F2b0
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));  // 0021F2B8
                {
                    bool b0021F2C4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 2 is set to 256 so the end marker gets index 256 when this jumps to
                    // the comparison.
                    ctx->SetS32(2, 256);  // 0021F2C4
                    if (b0021F2C4) goto L0x0021F5EC;
                }
            }
        }
        // If the bumped index is already 256 or more, the entry word at sp+8 stays 0, so the
        // cursor equals the end marker.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));  // 0021F2D0
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)256 ? 1 : 0));  // 0021F2d4
        {
            bool b0021F2DC = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);  // 0021F2DC
            if (!b0021F2DC)
            {
                bool b0021F2E0 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // 0021F2E0
                if (b0021F2E0) goto L0x0021F2EC;
            L0x0021F2E8:
                ctx->SetS32(2, (int)ctx->GetS32(2) + 1);  // 0021F2E8
                ctx->SetS32(3, (int)ctx->GetU32(2) << 2);  // 0021F2f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));  // 0021F2f8
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)256 ? 1 : 0));  // 0021F2fc
                {
                    bool b0021F304 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 256);  // 0021F304
                    if (b0021F304) goto L0x0021F5EC;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // 0021F30C
            L0x0021F2EC:
                ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));  // 0021F2EC
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // 0021F310
                // An empty slot reloads the index and loops again; the first non-empty slot's word
                // becomes the current entry at sp+8.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));  // 0021F320
                    goto L0x0021F2E8;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));  // 0021F328
            }
        }
    L0x0021F4E8:
        ctx->SetS32(2, 256);  // 0021F4E8
    L0x0021F5EC:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));  // 0021F5EC
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));  // 0021F5F0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));  // 0021F5F4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));  // 0021F5FC
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);  // 0021f5f8
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);  // 0021F5F8
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));  // 0021F600
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);  // 0021f604
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);  // 0021F604
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));  // 0021F604
        // The cursor equals the end marker only when index, entry and base all match. Register 4
        // starts at 0 and becomes 1 only if all three match, and register 2 ends as its inverse.
        // Example: index 256, entry 0 and the same base give 1 in register 4 and 0 in register 2,
        // which ends the walk.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));  // 0021F608
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));  // 0021F60C
        {
            bool b0021F614 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // 0021F614
            if (!b0021F614)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));  // 0021F61C
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));  // 0021F620
                {
                    bool b0021F628 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);  // 0021F628
                    // When the entries differ, the base test is skipped and register 2 is already
                    // 1.
                    if (b0021F628) goto L0x0021F648;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // 0021F634
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));  // 0021F638
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));  // 0021F63C
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) < (ulong)1 ? 1 : 0));  // 0021F640
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);  // 0021F644
    L0x0021F648:
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // While the cursor differs from the end marker, the current entry goes to the
            // per-entry work in register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));  // 0021F650
            goto L0x0021F1D4;
        }
        // This is the only exit after the entry check: it reloads the stored registers and
        // releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // 0021F658
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // 0021F65C
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // 0021F660
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // 0021F664
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));  // 0021F668
        ctx->SetS32(29, (int)ctx->GetS32(29) + 144);  // 0021F66C
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0021F670
        return;
    }

    /// <summary>
    /// Register 5 is the record being cleared, and register 4 is an owner whose word at +80 is
    /// passed to sub_002623D0. They are kept in registers 17 and 18 for the whole routine.
    /// </summary>
    public static void sub_0021F340(CpuContext* ctx, byte* ram)
    {
        // Function entry: 0x0021F340
        if (RuntimeDispatcher.CheckEntry(0x0021F340, ctx, ram)) return;

        // Opens a 64-byte frame: return address at sp+0, and registers 18, 17 and 16 at +16, +32
        // and +48.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);  // 0021F340
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // 0021F344
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // 0021F348
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // 0021F34C
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // 0021F354
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 0021F358
        // Field +60 uses the adjustment at table +24 and the routine at +28. Register 5 is left
        // holding the object itself rather than 3.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));  // 0021F35C
        {
            bool b0021F364 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // 0021F364
            if (!b0021F364)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 0021F36C
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));  // 0021F36c
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));  // 0021F378
                uint ft0021F380 = ctx->GetU32(2);  // 0021F378
                ctx->SetU64(31, (ulong)2225016);  // 0021F378
                ctx->SetS32(4, (int)ctx->GetS32(5) + ctx->GetS32(4));  // 0021F380
                RuntimeDispatcher.CallIndirect(ft0021F380, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetU32(0));  // 0021F384
            }
        }
        // Field +176 is released like the slots in sub_0021F158: adjustment at +8, routine at +12,
        // and 3 in register 5.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));  // 0021F390
        {
            bool b0021F398 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);  // 0021F398
            if (!b0021F398)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // 0021F3a0
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // 0021F3a0
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // 0021F3b0
                uint ft0021F3B0 = ctx->GetU32(3);  // 0021F3b0
                ctx->SetU64(31, (ulong)2225052);  // 0021F3b0
                ctx->SetS32(4, (int)ctx->GetS32(6) + ctx->GetS32(4));  // 0021F3b0
                RuntimeDispatcher.CallIndirect(ft0021F3B0, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(0));  // 0021F3c4
            }
        }
        // Field +148 uses the +24/+28 pair with the object in register 5, like field +60. Both
        // branches load the record's first word into register 16.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));  // 0021F3D0
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // 0021F424
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 0021F3D8
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));  // 0021f3d8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));  // 0021F3E4
            uint ft0021F3EC = ctx->GetU32(2);  // 0021F3e4
            ctx->SetU64(31, (ulong)2225088);  // 0021F3e4
            ctx->SetS32(4, (int)ctx->GetS32(5) + ctx->GetS32(4));  // 0021F3ec
            RuntimeDispatcher.CallIndirect(ft0021F3EC, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));  // 0021F3F8
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // 0021F400
        }
        {
            // Every path out of this block ends with register 3 holding the record's word at +204.
            // The extra calls run only when the first word is non-null, the owner's word at +80 is
            // non-null, and sub_002623D0 returns non-zero in register 2.
            bool b0021F40C = ctx->GetU64(16) == ctx->GetU64(0);
            if (b0021F40C)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));  // 0021F470
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));  // 0021F418
                {
                    bool b0021F428 = ctx->GetU64(4) == ctx->GetU64(0);
                    if (b0021F428)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));  // 0021F470
                    }
                    else
                    {
                        ctx->SetU64(31, (ulong)2225124);  // 0021F42C
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // 0021F430
                        sub_002623D0(ctx, ram);
                        {
                            bool b0021F438 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (b0021F438)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));  // 0021F470
                            }
                            else
                            {
                                // Here the object's table pointer is read from its word at +12.
                                // The routine at +100 runs first, and a non-zero result adds the
                                // +64/+68 call. After that, the +8/+12 routine runs with 3 in
                                // register 5.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));  // 0021F440
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));  // 0021f440
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));  // 0021F44C
                                uint ft0021F454 = ctx->GetU32(2);  // 0021F44c
                                ctx->SetU64(31, (ulong)2225152);  // 0021F44c
                                ctx->SetS32(4, (int)ctx->GetS32(16) + ctx->GetS32(4));  // 0021F454
                                RuntimeDispatcher.CallIndirect(ft0021F454, ctx, ram);
                                {
                                    bool b0021F460 = ctx->GetU64(2) == ctx->GetU64(0);
                                    if (b0021F460)
                                    {
                                        // Register 2 is reloaded with the table pointer on both
                                        // paths, because the call result overwrote it.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));  // 0021F478
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));  // 0021F468
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));  // 0021f468
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));  // 0021F474
                                        uint ft0021F47C = ctx->GetU32(2);  // 0021F474
                                        ctx->SetU64(31, (ulong)2225180);  // 0021F474
                                        ctx->SetS32(4, (int)ctx->GetS32(16) + ctx->GetS32(4));  // 0021F47C
                                        RuntimeDispatcher.CallIndirect(ft0021F47C, ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));  // 0021F484
                                    }
                                }
                                ctx->SetS32(5, 3);  // 0021F48C
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // 0021f490
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // 0021F498
                                uint ft0021F4A0 = ctx->GetU32(3);  // 0021F498
                                ctx->SetU64(31, (ulong)2225204);  // 0021F498
                                ctx->SetS32(4, (int)ctx->GetS32(16) + ctx->GetS32(4));  // 0021F4A0
                                RuntimeDispatcher.CallIndirect(ft0021F4A0, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));  // 0021F4A8
                            }
                        }
                    }
                }
            }
        }
        // The record's first word is zeroed on every path, whether or not the calls ran.
        ctx->SetS32(2, (int)1);  // 0021F47C
        {
            bool b0021F484 = !(ctx->GetU64(3) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));  // 0021F484
            if (!b0021F484)
            {
                // Only when the word at +204 equals 1: register 4 is loaded from a fixed address
                // and the record is passed in register 5 to sub_0034AFB8. The unsigned addend
                // wraps in 32-bit arithmetic, so it acts as a subtraction from the constant in
                // register 2.
                ctx->SetS32(2, 5308416);  // 0021F48C
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // 0021F494
                ctx->SetU64(31, (ulong)2225236);  // 0021F498
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));  // 0021F49C
                sub_0034AFB8(ctx, ram);
            }
        }
        // Reloads registers 16 to 18 and the return address, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // 0021F4BC
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // 0021F4C0
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // 0021F4C4
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // 0021F4D0
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);  // 0021F4D4
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0021F4D8
        return;
    }

}
