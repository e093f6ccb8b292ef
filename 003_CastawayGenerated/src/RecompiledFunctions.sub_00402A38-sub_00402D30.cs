/*
 * Holds a run of small routines that work on the emulated CPU register file and the guest RAM
 * buffer. Each one reads its arguments from register 4 onward and from memory, and leaves its
 * results in register 2, in float register 0 or in guest memory. Every routine first passes its
 * own address to RuntimeDispatcher.CheckEntry and skips its body when that returns true; every
 * routine ends by handing register 31 to RuntimeDispatcher.OnReturn. Routines that call others
 * first move register 29 down to open a stack frame, save register 31 and any register they reuse
 * there, and set register 31 before each call. Most routines are accessors, constant returns or
 * flag-bit updates on a record addressed by register 4, while sub_00402A38 clears global
 * references to a record and sub_00402D30 fills one.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record pointer in register 4 and flags in register 5. Register 16 holds the record
    /// across the calls below, so its old 128-bit value is saved in the frame first and reloaded on
    /// both paths.
    /// </summary>
    public static void sub_00402A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402a38u, ctx, ram))
        {
            return;
        }
        // Opens a 32-byte frame: the saved register 31 sits at offset 0 and the saved register 16
        // at offset 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(6, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 0 always reads as zero, so adding it copies the record pointer into register
        // 16; the same idiom serves as a register move throughout this code.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 5242880 + 4176 = 5247056, the word stored at offset 156 of the record below.
        ctx->SetS32(2, ctx->GetS32(2) + 4176);
        // Adding 4294966840u wraps in 32 bits to a subtraction of 456, so the slot read is 4849664
        // - 456 = 4849208.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294966840u));
        // The comparison is taken before the store below, and that store runs whether or not the
        // slot matches.
        bool branchCond = !(ctx->GetU64(3) == ctx->GetU64(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
        if (!branchCond)
        {
            // Writing register 0 stores zero, so the global slot is cleared only when it holds
            // this exact record pointer; any other value is left alone.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294966840u, ctx->GetU32(0));
        }

        ctx->SetS32(3, 4849664);
        // The second slot, at 4849664 - 452 = 4849212, is handled the same way as the first.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966844u));
        if (ctx->GetU64(2) == ctx->GetU64(16))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966844u, ctx->GetU32(0));
        }

        // Only bit 0 of the flags matters: a value of 3 takes the call path, while 2 skips it.
        ctx->SetU64(2, ctx->GetU64(5) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            // Register 31 is set before each call so the callee has a return address inside this
            // routine.
            ctx->SetU64(31, 4205192ul);
            sub_003BD250(ctx, ram);
            // The value sub_003BD250 leaves in register 2 becomes the first argument of
            // sub_003BFF60, and the record becomes the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4205204ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }

        // Register 31 is reloaded from the frame because the calls may have overwritten it, so
        // OnReturn receives the caller's address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ab0u, ctx, ram))
        {
            return;
        }
        // Returns its first argument unchanged in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ab8u, ctx, ram))
        {
            return;
        }
        // Has no effect beyond the entry check and the return; several routines below share this
        // shape.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ad0u, ctx, ram))
        {
            return;
        }
        // Returns the constant 1 in register 2.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ad8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ae0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ae8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402af0u, ctx, ram))
        {
            return;
        }
        // Returns zero in register 2, since both operands are register 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402AF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402af8u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402b00u, ctx, ram))
        {
            return;
        }
        // Opens a 16-byte frame for register 31, which is overwritten before the indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 36 of the record points to a second record, which holds a signed
        // 16-bit adjustment at offset 72 and a call target at offset 76.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        // The halfword is sign-extended, so 0xFFF8 becomes -8 and moves the pointer back by 8
        // bytes.
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 4205340ul);
        // Register 4 is adjusted only after the load at offset 36 has used it, so that load sees
        // the unadjusted pointer.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        // The adjusted pointer is the target's first argument; register 5 now holds the
        // adjustment, and other registers pass through as the caller left them.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402b28u, ctx, ram))
        {
            return;
        }
        // Combining -65536 with 65532 gives a mask with every bit set except the low two, so a
        // flag word of 0x87 becomes 0x84.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402b40u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, -65536);
        // The mask here is 0xFFFFFF7F and clears only the bit worth 128, so 0x87 becomes 0x07;
        // sub_00402B58 sets that same bit again.
        ctx->SetU64(2, ctx->GetU64(2) | 65407ul);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402b58u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // Sets the bit worth 128 in the flag word at offset 8 and keeps the other bits: 0x07
        // becomes 0x87.
        ctx->SetU64(2, ctx->GetU64(2) | 128ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402b68u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4205436ul);
        // 5242880 - 504 = 5242376 is passed as the first argument to sub_003D68C0, and the
        // registers that call leaves behind are returned as they are.
        ctx->SetS32(4, ctx->GetS32(4) + -504);
        sub_003D68C0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402bc0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402bc8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402bd8u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402bf0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402bf8u, ctx, ram))
        {
            return;
        }
        // Reads an unsigned byte counter at offset 24, sets the word at offset 20 to 1, and stores
        // the counter minus one.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(3, 1);
        // The word at offset 20 spans bytes 20 to 23, so it does not overlap the counter byte at
        // 24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Only the low byte is written back, so a counter of 0 becomes 255, while register 2 keeps
        // the full result, -1.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 24u, (byte) ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c10u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c18u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c20u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c28u, ctx, ram))
        {
            return;
        }
        // Returns the word at offset 12 of the record in register 4; sub_00402C30 does the same
        // for offset 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c30u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c38u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c40u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c48u, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c50u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c58u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c60u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c68u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c70u, ctx, ram))
        {
            return;
        }
        // Returns -1 in register 2, unlike the neighbouring routines, which return 1.
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c78u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c80u, ctx, ram))
        {
            return;
        }
        // Copies the zero register's bits into float register 0, so the float result is all-zero
        // bits.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402c90u, ctx, ram))
        {
            return;
        }
        // Register 1 is used as scratch: the bit pattern is built there and moved unchanged into
        // float register 0, and register 1 still holds it afterwards.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ca0u, ctx, ram))
        {
            return;
        }
        // Returns the word at offset 24 of the record; sub_00402CA8 reads offset 28.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ca8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cb0u, ctx, ram))
        {
            return;
        }
        // Returns 1024, the same value as sub_00402CB8.
        ctx->SetS32(2, 1024);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cb8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1024);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cc0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cc8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cd0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cd8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402ce8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cf0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00402CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402cf8u, ctx, ram))
        {
            return;
        }
        // Opens a 128-byte frame and stores integer registers 5 through 11 at offsets 72 to 120,
        // eight bytes apart. It then stores the raw bits of float registers 12, 14, 16 and 18 at
        // offsets 56 to 68.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(18));
        // The frame is released without any slot being read back, so the registers end as they
        // began and only guest memory below the caller's register 29 changes.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a record in register 4 and four floats in float registers 12 to 15. It passes a frame
    /// area to sub_003DBFD0 and then copies the 64 bytes found there into the record, along with
    /// the floats. Last, it calls sub_00402EE0 on the record.
    /// </summary>
    public static void sub_00402D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x402d30u, ctx, ram))
        {
            return;
        }
        // Bytes 0 to 63 of the frame hold the buffer, 64 holds register 31 and 80 holds register
        // 16. Float registers 20 to 23 sit at 96, 104, 112 and 120; these slots must stay disjoint
        // for the final restores to be correct.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(23));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(22));
        // Each of float registers 20 to 23 is saved before it receives an incoming float argument,
        // so the arguments survive the call while the caller's values wait in the frame.
        ctx->SetFpuBits(23, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(22, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 4205928ul);
        // The buffer address given to sub_003DBFD0 is the frame base itself.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DBFD0(ctx, ram);
        // The upper half of the bit pattern comes from 1078722560 and the low 16 bits from 52429;
        // the result moves unchanged into float register 0.
        ctx->SetS32(1, 1078722560);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetFpuBits(20));
        // The comparison is latched before the stores, so the conditional write depends only on
        // the third float argument and that constant.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 668u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 752u, ctx->GetFpuBits(22));
        bool branchCond = !ctx->Cop1Condition;
        // Offset 756 first gets the constant and is overwritten with the third argument only when
        // that argument is strictly smaller. On a tie the constant stays.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 756u, ctx->GetFpuBits(0));
        if (!branchCond)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 756u, ctx->GetFpuBits(22));
        }

        // Copies the 64-byte buffer into the record at offsets 352 to 415 as four 128-bit blocks,
        // alternating between vector registers 2 and 3.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
        // Register 5 keeps the block address, record + 352, and becomes the second argument to
        // sub_00402EE0, with the record in register 4 as the first.
        ctx->SetS32(5, ctx->GetS32(16) + 352);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 760u, ctx->GetFpuBits(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, 4206016ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetVec(3));
        sub_00402EE0(ctx, ram);
        // Restores register 16, register 31 and float registers 20 to 23 from the slots they were
        // saved in, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
