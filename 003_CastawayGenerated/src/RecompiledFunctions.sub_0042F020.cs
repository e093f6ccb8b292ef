/*
 * Advances a read position over a buffer described by the structure at offset 88 of the object
 * passed in register 5, hands position and length to sub_00463750, and keeps this call's total at
 * offset 80. All arguments and temporaries live in the emulated MIPS registers of CpuContext,
 * guest memory is reached only through Ps2Memory, and a 144-byte stack frame holds registers 16,
 * 17, 18 and 31 for the whole body. First the object checks its slot in a table of 12-byte entries
 * indexed by offset 4. If that entry does not point at the object, or the flag at offset 76 is
 * already 1, a setup path rewinds the buffer and runs a fixed chain of calls, passing back through
 * while offset 252 is 7 or more after a second round. Every path ends in one tail that adds offset
 * 80 to offset 32, makes a last indirect call and leaves offset 80 in register 2. Each indirect
 * call goes through a table whose pointer is the first word of the structure at offset 92.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0042F020(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry to this address, none of the body
        // runs and no frame is built, so the restore at the end does not run either.
        if (RuntimeDispatcher.CheckEntry(0x0042F020u, ctx, ram)) { return; }
        // Opens a 144-byte frame. Registers 17, 16 and 18 are saved as 128-bit values at offsets
        // 112, 128 and 96, and register 31 as 64 bits at 80. The tail reloads them from the same
        // offsets before giving the 144 bytes back.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -144));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29)) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29)) + 128u, ctx->GetVec(16));
        // Register 17 keeps the object pointer for the whole function, and every field offset
        // below is relative to it. Adding register 0, which reads as zero, makes this a plain
        // copy.
        ctx->SetU64(17, (ulong)((ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29)) + 96u, ctx->GetVec(18));
        // With the OR two lines down, the low 32 bits of register 5 become 0xFFFF0000 | 0x0000FFFF
        // = 0xFFFFFFFF, which is -1 as a 32-bit value. The same two steps come before each call
        // that takes -1 as its second argument.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)) + 80u, ctx->GetU64(31));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        // Indirect-call pattern: the pointer at offset 92 is the base, and its first word is a
        // table. The signed halfword at table+16 is added to the base to form the first argument,
        // and the word at table+20 is the target, with register 5 at -1. The other pattern reads
        // table+24 and table+28 and leaves the base pointer itself in register 5.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
        // The halfword is sign-extended before the add, so 0xFFF8 moves the base back by 8 rather
        // than forward by 65528.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
        uint addr_0042F080 = (uint)ctx->GetU32(2);
        // Register 31 is loaded with a fixed value before each call. This function's own register
        // 31 is saved at entry and passed to OnReturn at the end in the same way.
        ctx->SetU64(31, 4386904ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042F080, ctx, ram);
        // Locates the table entry for this object: the index at offset 4 times 12, plus a fixed
        // base built from two constants. For example, index 3 gives the entry at base+36. Register
        // 9 keeps the 12 for the second lookup at 0042F404.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
        ctx->SetS32(9, 12);
        ctx->SetS32(3, 5898240);
        // The 64-bit product is split into LO (low 32 bits) and HI (high 32 bits), as the hardware
        // multiply leaves them. Only the low half is used, and HI stays 0 for indexes 0 through
        // 357913941.
        long tmp_product_0042F098 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(9));
        ctx->LO = (ulong)((ulong)((int)tmp_product_0042F098));
        ctx->HI = (ulong)((ulong)((int)(tmp_product_0042F098 >> 32)));
        ctx->SetS32(2, (int)tmp_product_0042F098);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(3)) + -32640));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(4))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        // Register 2 is set to 1 whether or not the store runs. So offset 76 becomes 1 only when
        // the entry's word differs from the object pointer, and otherwise keeps its earlier value.
        bool cond_0042F0B8 = (ctx->GetU64(17) == ctx->GetU64(3));
        ctx->SetS32(2, 1);
        if (!cond_0042F0B8)
        {
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 76u, (uint)ctx->GetU32(2));
        }

        // Register 8 holds 1 here, for the store at offset 228 and for the later stores of 1 to
        // offset 212; no call runs before those stores. The block below runs when offset 76 is 1.
        // Otherwise control continues at the buffer path that zeroes offset 80.
        ctx->SetS32(8, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 76u));
        bool cond_0042F0C8 = !((ctx->GetU64(2) == ctx->GetU64(8)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 228u, (uint)ctx->GetU32(8));
        if (!cond_0042F0C8)
        {
            // Register 18 takes the table base still in register 4, and register 16 points 188
            // bytes into the object. Both are reused across the calls below and on every pass back
            // to 0042F0E4.
            ctx->SetU64(18, (ulong)((ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(16, (int)((int)(ctx->GetS32(17)) + 188));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
            // Each pass writes the object pointer into its table entry, sets offset 72 to 1, and
            // clears offsets 80, 84, 212 and 252 before the setup calls.
            addr_0042F0E4:
            ctx->SetS32(3, 12);
            ctx->SetS32(4, 1);
            long tmp_product_0042F0E8 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
            ctx->LO = (ulong)((ulong)((int)tmp_product_0042F0E8));
            ctx->HI = (ulong)((ulong)((int)(tmp_product_0042F0E8 >> 32)));
            ctx->SetS32(5, (int)tmp_product_0042F0E8);
            ctx->SetS32(2, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(18))));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 72u, (uint)ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 84u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 212u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 252u, (uint)ctx->GetU32(0));
            // Rewinds the buffer: the word at its +8 is copied to both +0 and +4. This makes end
            // minus position zero until something refills it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)) + 8u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2)) + 4u, (uint)ctx->GetU32(3));
            // sub_004679E8 gets offset 24 in register 4 and offset 32 in register 5. Register 6
            // holds the word at offset 0 minus offset 32, so 1000 and 200 give 800.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 32u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 24u));
            ctx->SetU64(31, 4387052ul);
            ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) - (int)(ctx->GetS32(5))));
            sub_004679E8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
            // sub_0046A470 receives 126, offset 4, offset 24 and the buffer's +8 word in registers
            // 4 to 7. sub_00469CE0 then gets offset 4 and offset 160.
            ctx->SetS32(4, 126);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 24u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)) + 8u));
            ctx->SetU64(31, 4387076ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
            sub_0046A470(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 160u));
            ctx->SetU64(31, 4387088ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
            sub_00469CE0(ctx, ram);
            // This fixed sequence appears four times in this method. It runs the table+28 indirect
            // call, then sub_003DC9A8 on object+188, then sub_003E1ED0 on object+168 with -1, then
            // sub_003DC988 on object+188 with -1, and ends with the table+20 indirect call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
            uint addr_0042F1DC = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387112ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F1DC, ctx, ram);
            ctx->SetU64(31, 4387120ul);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            sub_003DC9A8(ctx, ram);
            ctx->SetS32(5, -65536);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 168));
            ctx->SetU64(31, 4387136ul);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            sub_003E1ED0(ctx, ram);
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetU64(31, 4387152ul);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            sub_003DC988(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
            uint addr_0042F2C8 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387184ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F2C8, ctx, ram);
            // Offset 252 is tested unsigned against 7, so a word with its top bit set counts as 7
            // or more. Offset 76 is cleared before the branch and is 0 on both outcomes. Below 7,
            // the call finishes at 0042F2E4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 252u));
            ctx->SetU64(3, (ulong)((ulong)((ctx->GetU64(3) < 7ul) ? 1 : 0)));
            bool cond_0042F2E4 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 76u, (uint)ctx->GetU32(0));
            if (cond_0042F2E4)
            {
                goto addr_0042F2E4;
            }

            // Second round for a count of 7 or more. sub_00465AE8 gets offset 4 and sub_00466EC8
            // gets 0, between the same indirect calls and 003DC9A8/003DC988 calls, without
            // sub_003E1ED0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
            uint addr_0042F350 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387224ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F350, ctx, ram);
            ctx->SetU64(31, 4387232ul);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(31, 4387240ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
            sub_00465AE8(ctx, ram);
            ctx->SetU64(31, 4387248ul);
            // Adding register 0 to itself passes 0 as the first argument.
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            sub_00466EC8(ctx, ram);
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetU64(31, 4387264ul);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            sub_003DC988(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
            uint addr_0042F46C = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387296ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F46C, ctx, ram);
            // If offset 252 is still 7 or more, the index at offset 4 is reloaded and the whole
            // claim-and-setup pass starts again at 0042F0E4. Passes end only once offset 252 drops
            // below 7.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 252u));
            ctx->SetU64(3, (ulong)((ulong)((ctx->GetU64(3) < 7ul) ? 1 : 0)));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
                goto addr_0042F0E4;
            }

            // The condition is a constant true, so control always jumps into the tail past its own
            // load. The load of offset 32 just before supplies register 2 as the tail expects.
            bool cond_0042F2E0 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 32u));
            if (cond_0042F2E0)
            {
                goto addr_0042F4B8;
            }

        }

        // Buffer path. Offset 80 is zeroed to start this call's total. Register 18 gets the buffer
        // position (+0), register 7 its end (+4) and register 6 the wanted amount at offset 56,
        // and register 2 becomes end minus position.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u, (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 56u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4)) + 4u));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(7)) - (int)(ctx->GetS32(18))));
        // This is a signed test. If less remains than is wanted, control goes to 0042F404 with the
        // index in register 3. For example, position 100, end 140 and wanted 64 give 40 < 64.
        ctx->SetU64(2, (ulong)((ulong)((ctx->GetS64(2) < ctx->GetS64(6)) ? 1 : 0)));
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
            goto addr_0042F404;
        }

        // Enough data: sub_00463750 gets offset 52, the position and the wanted amount, which
        // register 6 still holds. The position then advances by offset 56, and 0042F6B0 stores
        // that amount in offset 80. For example, position 100 and wanted 64 give position 164 and
        // offset 80 = 64.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 52u));
        ctx->SetU64(31, 4387368ul);
        ctx->SetU64(5, (ulong)((ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)))));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        bool cond_0042F3F4 = true;
        ctx->SetS32(18, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(3))));
        if (cond_0042F3F4)
        {
            goto addr_0042F6B0;
        }

        // Short path. A second table at another fixed base is indexed with the same index, using
        // the 12 left in register 9. Register 16 becomes buffer +8 minus position, plus the word
        // at that entry's +8.
        addr_0042F404:
        ctx->SetS32(2, 4849664);
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 16632));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4)) + 8u));
        long tmp_product_0042F414 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(9));
        ctx->LO = (ulong)((ulong)((int)tmp_product_0042F414));
        ctx->HI = (ulong)((ulong)((int)(tmp_product_0042F414 >> 32)));
        ctx->SetS32(3, (int)tmp_product_0042F414);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) - (int)(ctx->GetS32(18))));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)) + 8u));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(4)) + (int)(ctx->GetS32(3))));
        // If that sum is still below the wanted amount, control goes to 0042F470. On both outcomes
        // register 2 holds offset 84 for the next branch.
        ctx->SetU64(2, (ulong)((ulong)((ctx->GetS64(16) < ctx->GetS64(6)) ? 1 : 0)));
        bool cond_0042F44C = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 84u));
        if (cond_0042F44C)
        {
            goto addr_0042F470;
        }

        // A nonzero offset 84 skips the call sequence, and what is present is taken at 0042F670
        // with the buffer pointer in register 2.
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
            goto addr_0042F670;
        }

        // Offset 84 is zero: offset 212 is set to 1 and offset 216 to position plus wanted, for
        // example 100 + 64 = 164. The four-times sequence then runs.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(6))));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 212u, (uint)ctx->GetU32(8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(17)) + 188));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 216u, (uint)ctx->GetU32(2));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
        uint addr_0042F4D8 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4387476ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042F4D8, ctx, ram);
        ctx->SetU64(31, 4387484ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        sub_003DC9A8(ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 168));
        ctx->SetU64(31, 4387500ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        sub_003E1ED0(ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4387516ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        sub_003DC988(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
        uint addr_0042F61C = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4387548ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042F61C, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        // The end is re-read after any calls, and register 16 becomes end minus position. If that
        // is zero or negative, nothing is taken and the call finishes at 0042F2E4.
        addr_0042F670:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)) + 4u));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(3)) - (int)(ctx->GetS32(18))));
        bool cond_0042F678 = ctx->GetS64(16) <= 0L;
        ctx->SetU64(5, (ulong)((ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)))));
        if (cond_0042F678)
        {
            goto addr_0042F2E4;
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 56u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 52u));
        // Limits the amount to offset 56: with 40 left and 64 wanted, 40 is used; with 100 left,
        // 64 is used.
        ctx->SetU64(2, (ulong)((ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0)));
        if ((ctx->GetU64(2) == 0))
        {
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(3))));
        }

        // Register 5 was set to the position before this update, so sub_00463750 receives the old
        // position, offset 52 and the limited amount. The position and offset 80 both grow by that
        // amount.
        ctx->SetU64(6, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4387596ul);
        ctx->SetS32(18, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(16))));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(16))));
        // Shared store: offset 80 gets the new total, the buffer's +0 gets the new position, and
        // offset 72 is cleared. Register 2 must hold the buffer pointer on arrival.
        addr_0042F6B0:
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(18));
        bool cond_0042F6B8 = true;
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 72u, (uint)ctx->GetU32(0));
        if (cond_0042F6B8)
        {
            goto addr_0042F2E4;
        }

        // Still short even with the second table's word. A nonzero offset 84 skips straight to
        // taking what is present at 0042F6C0.
        addr_0042F470:
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
            goto addr_0042F6C0;
        }

        // Register 4 becomes buffer +8 plus the entry's +8 word. Only when this differs from the
        // buffer end are offset 212 set to 1 and offset 216 set to that value, followed by the
        // call sequence.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(3))));
        bool cond_0042F484 = (ctx->GetU64(7) == ctx->GetU64(4));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(17)) + 188));
        if (!cond_0042F484)
        {
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 212u, (uint)ctx->GetU32(8));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 216u, (uint)ctx->GetU32(4));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
            uint addr_0042F574 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387676ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F574, ctx, ram);
            ctx->SetU64(31, 4387684ul);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            sub_003DC9A8(ctx, ram);
            ctx->SetS32(5, -65536);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 168));
            ctx->SetU64(31, 4387700ul);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            sub_003E1ED0(ctx, ram);
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetU64(31, 4387716ul);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            sub_003DC988(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
            uint addr_0042F71C = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4387748ul);
            ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_0042F71C, ctx, ram);
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        // What is present is taken without limiting it to offset 56. For a positive amount n,
        // sub_00463750 gets offset 52, the old position and n. Offsets 80 and 52 then grow by n,
        // offset 56 shrinks by n and the position advances by n. For example, 30 present with 64
        // wanted leaves offset 56 at 34.
        addr_0042F6C0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)) + 4u));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(3)) - (int)(ctx->GetS32(18))));
        bool cond_0042F70C = ctx->GetS64(16) <= 0L;
        ctx->SetU64(5, (ulong)((ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)))));
        if (!cond_0042F70C)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 52u));
            ctx->SetU64(6, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetU64(31, 4387784ul);
            ctx->SetS32(18, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(16))));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 52u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 56u));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(16))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(16))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) - (int)(ctx->GetS32(16))));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u, (uint)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 52u, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 56u, (uint)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(18));
        }

        // If offset 84 is nonzero, the call finishes through the tail with offset 32 in register
        // 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 84u));
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 32u));
            goto addr_0042F4B8;
        }

        // Otherwise offset 72 is set to 1 and the buffer is rewound as in the claim pass.
        // sub_00468558 gets offset 4 and this frame's base address, and sub_00468C80 gets offset 4
        // and the rewound position. sub_0046A1C8 gets offset 4, then the four-times sequence runs.
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 72u, (uint)ctx->GetU32(2));
        ctx->SetU64(5, (ulong)((ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(17)) + 188));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 8u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3)) + 4u, (uint)ctx->GetU32(2));
        ctx->SetU64(31, 4387880ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
        sub_00468558(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 88u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
        ctx->SetU64(31, 4387896ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 8u));
        sub_00468C80(ctx, ram);
        ctx->SetU64(31, 4387904ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 4u));
        sub_0046A1C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
        uint addr_0042F800 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4387928ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042F800, ctx, ram);
        ctx->SetU64(31, 4387936ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        sub_003DC9A8(ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 168));
        ctx->SetU64(31, 4387952ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        sub_003E1ED0(ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4387968ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        sub_003DC988(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 65535ul));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 16u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 20u));
        uint addr_0042F9F0 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4388000ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042F9F0, ctx, ram);
        // Common tail: offset 80 is added to offset 32 and stored back, so 500 and 64 give 564. On
        // the claim paths offset 80 was cleared, so nothing is added there. Register 2 must
        // already hold offset 32 when control arrives at 0042F4B8.
        addr_0042F2E4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 32u));
        addr_0042F4B8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 92u));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17)) + 32u, (uint)ctx->GetU32(2));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3)) + 24u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)) + 28u));
        uint addr_0042FA38 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4388040ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(addr_0042FA38, ctx, ram);
        // Register 2 leaves holding offset 80, this call's total, in the MIPS result register.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)) + 80u));
        // Restores the registers saved at entry from the same frame offsets and pops the 144
        // bytes. The restored register 31 is then handed to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29)) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29)) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29)) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)) + 80u));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
