/*
 * These routines work on a CPU register file (ctx) and an emulated RAM buffer. Register 29 is the
 * stack pointer, register 31 holds the return address, registers 4 to 8 carry arguments, and
 * register 0 reads as zero. Each routine first asks RuntimeDispatcher.CheckEntry about its own
 * address. It ends by passing register 31 to OnReturn. Four routines make an indirect call through
 * a 12-byte descriptor, and two compare fields of a global object against a byte snapshot that
 * sub_002BEF88 writes. The rest update status words at offsets 140 to 640 of the object passed in
 * register 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points to a 12-byte descriptor. The halfword at +0 is an adjustment, the halfword
    /// at +2 is an index, the halfword or word at +4 serves two uses, and the word at +8 is a base
    /// pointer. The routine calls the target the descriptor selects, with register 4 set to the
    /// adjusted base. Register 5 passes through unchanged, and the target's register 2 comes back
    /// unchanged.
    /// </summary>
    public static unsafe void sub_002BEB88(CpuContext* ctx, byte* ram)
    {
        // 2878344 is 0x2BEB88, this routine's own address; when CheckEntry returns true, nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(2878344, ctx, ram)) return;
        // Opens a 32-byte frame: the return address goes at +16, and bytes +0 to +7 hold a copied
        // table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Copies the descriptor pointer into register 6 so register 4 can be reused for the table
        // pointer and the final argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The saved return address must survive the indirect call, which sees its own link value
        // in register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The index is sign-extended. A negative value selects the direct form, in which the word
        // at +4 is the target itself.
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool branch_105 = ctx->GetS64(7) < 0;
        // The base pointer is read before the branch, because both forms add an adjustment to it.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!(branch_105))
        {
            // In the table form, the halfword at +4 is an offset inside the base object where a
            // table pointer is stored.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Table entries are 8 bytes, so the index is scaled by 8.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            // Reads the table pointer stored in the object at base plus that offset.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left and right partial loads at address-1 and address-8 together fetch the 8
            // bytes just below table+index*8, so index 1 names the first entry. For example, with
            // a table at 0x1000 and index 3, register 3 becomes 0x1018 and bytes 0x1010 to 0x1017
            // are read.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            // Stores the 8 bytes unaligned at the frame's +0 to +7, so the entry's halfword and
            // word can be read with plain loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The entry's word at +4 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // In the direct form, the word at +4 is the target, and no table entry is read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // Register 7 has not changed since the first test, so this branch takes the same side as
        // the earlier one.
        bool branch_138 = ctx->GetS64(7) < 0;
        // The descriptor's own adjustment is always read and applies in both forms.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(branch_138))
        {
            // In the table form, the entry's first halfword is added to the descriptor adjustment.
            // Entry 5 with descriptor 8 gives a total of 13.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // In the direct form, the total adjustment is the descriptor's halfword alone.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // The target is taken from register 3 before register 4 is rewritten, so the call site is
        // fixed at this point.
        uint jr_return_138 = ctx->GetU32(3);
        // 2878448 is 0x2BEBF0. This is the link value the target receives, and it lies before the
        // next routine's start at 0x2BEC00.
        ctx->SetU64(31, 2878448);
        // The first argument to the target is the base pointer plus the total adjustment.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_return_138, ctx, ram);
        // Reloads the return address saved at entry, because register 31 was overwritten with the
        // link value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Register 2 is not touched after the call, so whatever the target returned is this
        // routine's result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same descriptor call as sub_002BEB88, but uses registers 5, 6 and 7 as scratch
    /// instead of 6, 7 and 8. Register 8 therefore passes through, and register 5 still holds the
    /// descriptor address when the target runs.
    /// </summary>
    public static unsafe void sub_002BEC00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878464, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // The descriptor pointer lives in register 5 here, so every descriptor field offset below
        // is relative to register 5.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        bool branch_139 = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!(branch_139))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        bool branch_172 = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!(branch_172))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jr_return_172 = ctx->GetU32(3);
        // 2878568 is 0x2BEC68, inside this routine's range before 0x2BEC78.
        ctx->SetU64(31, 2878568);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_return_172, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_002BEB88 step for step; only the entry address and the link value differ.
    /// </summary>
    public static unsafe void sub_002BEC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878584, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool branch_173 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!(branch_173))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool branch_206 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(branch_206))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jr_return_206 = ctx->GetU32(3);
        // 2878688 is 0x2BECE0, inside this routine's range before 0x2BECF0.
        ctx->SetU64(31, 2878688);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_return_206, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003E0188 with the third argument (register 6) as its first argument and register 5
    /// unchanged. It then shifts the object's word at +140 into +144 and stores the call's result
    /// at +140. For example, if +140 held 2 and the call returned 0, then +140 becomes 0 and +144
    /// becomes 2.
    /// </summary>
    public static unsafe void sub_002BECF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878704, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 is saved in full, 128 bits, because it holds the object across the call and
        // the caller expects it preserved.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The object pointer moves to register 16 because register 4 is reused for the call's
        // argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2878728);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        sub_003E0188(ctx, ram);
        // The old value is read after the call, so the shift records whatever +140 held when the
        // call returned.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(3));
        // Restores register 16 and the return address in the reverse order of saving; register 2
        // still holds the call's result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine that sets the word at object+632 to 1 and a global word to 26, but only when
    /// all four of these words are zero: the object's +148 and +620, and +140 and +136 of the
    /// structure whose pointer is at 0x510000+20252. Any nonzero word stops the chain early.
    /// </summary>
    public static unsafe void sub_002BED28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878760, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 2 is tested here, and on every path its value at return depends on where the
        // chain stopped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 620u));
            // The test on +620 is captured before register 2 is overwritten on the next line, so
            // it uses the loaded word. The assignment of 5308416 runs on both sides.
            bool delay_slot_potential_188 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!(delay_slot_potential_188))
            {
                // 5308416 is 0x510000. This loads the global structure pointer stored 20252 bytes
                // above that base.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
                    bool delay_slot_potential_194 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!(delay_slot_potential_194))
                    {
                        ctx->SetS32(4, 26);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 632u, ctx->GetU32(2));
                        ctx->SetS32(3, 4784128);
                        // 4784128 is 0x490000, so the value 26 is written to address 0x490000 +
                        // 10504.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504u, ctx->GetU32(4));
                    }
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2 when the signed bytes at +32, +33, +45 and +44 of the global object
    /// equal the four snapshot bytes sub_002BEF88 stores at 0x499834 to 0x499837. It returns 1 at
    /// the first mismatch.
    /// </summary>
    public static unsafe void sub_002BED78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878840, ctx, ram)) return;
        // The object pointer comes from 0x510000 + 20264, the same slot that sub_002BEF88 reads.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        // In 32-bit unsigned addition, 0x4A0000 + 4294940724 wraps to 0x4A0000 - 26572 = 0x499834,
        // which is the first snapshot byte.
        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4294940724u));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 32u));
        // The flag is computed before register 2 is set to 1, so a mismatch exits with 1 already
        // in place.
        bool delay_slot_potential_212 = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetS32(2, 1);
        if (!(delay_slot_potential_212))
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 33u));
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294940725u));
            bool delay_slot_potential_226 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(2, 1);
            if (!(delay_slot_potential_226))
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 45u));
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294940726u));
                if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                {
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 44u));
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294940727u));
                    bool delay_slot_potential_228 = ctx->GetU64(4) == ctx->GetU64(3);
                    // Register 2 is cleared, and the next test puts 1 back only if the last pair
                    // differs.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(delay_slot_potential_228))
                    {
                        ctx->SetS32(2, 1);
                    }
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when five words of the global object (at +8, +28, +40, +0 and +4) and its signed
    /// byte at +46 equal the values stored from 0x499838 upward. It returns 1 at the first
    /// mismatch. The compare chain has the same layout as sub_002BED78.
    /// </summary>
    public static unsafe void sub_002BEDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2878944, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        // 0x4A0000 + 4294940728 wraps to 0x499838, four bytes past the byte snapshot. The later
        // compares use +8, +4, +12, +16 and +20 from there.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940728u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        bool delay_slot_potential_243 = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetS32(2, 1);
        if (!(delay_slot_potential_243))
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940736u));
            bool delay_slot_potential_257 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(2, 1);
            if (!(delay_slot_potential_257))
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940732u));
                bool delay_slot_potential_271 = !(ctx->GetU64(4) == ctx->GetU64(3));
                ctx->SetS32(2, 1);
                if (!(delay_slot_potential_271))
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940740u));
                    bool delay_slot_potential_285 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetS32(2, 1);
                    if (!(delay_slot_potential_285))
                    {
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940744u));
                        if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                        {
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 46u));
                            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294940748u));
                            bool delay_slot_potential_314 = ctx->GetU64(4) == ctx->GetU64(3);
                            // Only reached when every word matched, so the byte at +46 alone
                            // decides between 0 and 1.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!(delay_slot_potential_314))
                            {
                                ctx->SetS32(2, 1);
                            }
                        }
                    }
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_002BEB88 step for step; only the entry address 2879088 (0x2BEE70) and the link
    /// value differ.
    /// </summary>
    public static unsafe void sub_002BEE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2879088, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool branch_7 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!(branch_7))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool branch_40 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(branch_40))
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jr_return_40 = ctx->GetU32(3);
        ctx->SetU64(31, 2879192);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_return_40, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raising the stack pointer by 32 before falling into sub_002BEEF0 cancels that routine's
    /// frame setup. As a result, the stack pointer ends 32 bytes higher than it was on entry here.
    /// </summary>
    public static unsafe void sub_002BEEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2879208, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002BEEF0(ctx, ram);
    }

    /// <summary>
    /// The second argument in register 5 selects the work. With 0, it calls sub_002E3C60 on the
    /// word at object+640 when that word is nonzero. With 1, it calls sub_002AE210 when object+140
    /// is 0, or sub_002BF020 when object+140 is 2. Any other combination calls nothing. Every path
    /// then calls sub_00279D38 and clears object+636.
    /// </summary>
    public static unsafe void sub_002BEEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2879216, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 holds the object across up to two calls, so its full 128-bit value is saved.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 5 is tested before any call can change it.
        bool delay_slot_potential_4 = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(delay_slot_potential_4))
        {
            // When register 5 is 0, the word at +640 is passed on, and the call is made only if
            // that word is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 640u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                // Register 4 is reset to 5046272 after each call, because the callee may leave
                // other values in it.
                ctx->SetU64(31, 2879256);
                sub_002E3C60(ctx, ram);
                ctx->SetS32(4, 5046272);
            }
        }
        else
        {
            ctx->SetS32(2, 1);
            // When register 5 is neither 0 nor 1, this skips both dispatches, and register 4 is
            // still set on the next line.
            bool delay_slot_potential_13 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(4, 5046272);
            if (!(delay_slot_potential_13))
            {
                // The word at +140 is the one sub_002BECF0 stores; only its values 0 and 2 lead to
                // a call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                bool delay_slot_potential_14 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 2);
                if (!(delay_slot_potential_14))
                {
                    ctx->SetU64(31, 2879296);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002AE210(ctx, ram);
                    ctx->SetS32(4, 5046272);
                }
                else
                {
                    // Register 2 was set to 2 on the way here, so this tests +140 against 2.
                    bool delay_slot_potential_15 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, 5046272);
                    if (!(delay_slot_potential_15))
                    {
                        ctx->SetU64(31, 2879320);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002BF020(ctx, ram);
                        ctx->SetS32(4, 5046272);
                    }
                }
            }
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Every path arrives with register 4 at 5046272 (0x4D0000), so the argument is always
        // 5046272 - 12208 = 5034064.
        ctx->SetS32(4, ctx->GetS32(4) + -12208);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2879348);
        // Registers 5 to 8 are zeroed as the other four arguments to sub_00279D38.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        // Clears object+636 only after the call returns, using register 16, which survived the
        // call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 636u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the global object's bytes at +32, +33, +45 and +44 to 0x499834, 0x499835, 0x499836
    /// and 0x499837. These are the values sub_002BED78 later compares against. The reads use zero
    /// extension, which leaves the stored bytes unchanged.
    /// </summary>
    public static unsafe void sub_002BEF88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2879368, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        ctx->SetS32(6, 4849664);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(8, 4849664);
        // The snapshot is not written in offset order, but the pairing of fields to addresses
        // matches sub_002BED78 exactly.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 45u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 4294940726u, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 44u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 4294940727u, (byte)ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 32u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 4294940724u, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 33u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 4294940725u, (byte)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
