/*
 * These methods work on a CPU register context and a flat RAM buffer. Arguments arrive in
 * registers 4 to 6, register 29 is the stack pointer and register 31 the return address, and each
 * method ends by passing that return address to RuntimeDispatcher.OnReturn. Several methods store
 * two arguments into an object at offsets 0x390 and 0x4F0 and read them back later. Others write
 * three constant words into an object at offsets 0, 0x18 and 0x380. The words at 0 and 0x380 are
 * the ones read as call-table pointers for the indirect calls here.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory; using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034C978(CpuContext* ctx, byte* ram)
    {
        // CheckEntry runs before any register or memory change, so when it returns true the method
        // leaves the context exactly as it found it.
        if (RuntimeDispatcher.CheckEntry(0x34C978u, ctx, ram)) return;
        // Reserves a 32-byte frame: register 16's full 128-bit value goes to +0x10 and the return
        // address to +0. The epilogue restores both and releases the same 32 bytes.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // Register 16 keeps the object pointer for the rest of the method, because register 4 is
        // overwritten with call arguments below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The second argument is stored at 0x390 before it is tested, so a zero value is still
        // written. The later checks read 0x390 back from memory rather than using the register.
        Write32(ctx, ram, ctx->GetU32(16) + 0x390u, ctx->GetU32(5));
        bool t0 = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(16) + 0x4F0u, ctx->GetU32(6));
        bool handled = false;
        // The first path runs only when both the second and third arguments are nonzero. If either
        // is zero, handled stays false and the fallback path below runs instead.
        if (!t0)
        {
            bool t1 = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 5 becomes the object address plus 896 (0x380). This is the sub-object whose
            // table pointer is read at object+0x380.
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 896));
            if (!t1)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x380u));
                // The signed 16-bit value at table+0x10 is an adjustment added to the sub-object
                // address, and the word at table+0x14 is the call target. For example, a halfword
                // of -8 makes the callee receive object+0x378.
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x10u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
                uint jr_target_t9 = ctx->GetU32(3);
                ctx->SetU64(31, 0x34C9B0u);
                // The adjusted pointer is placed in register 4 after the target has been read.
                // This is because register 4 briefly held the adjustment itself.
                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(jr_target_t9, ctx, ram);
                ctx->SetU64(31, 0x34C9B8u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00334A48 receives the object itself in register 4.
                sub_00334A48(ctx, ram);
                // The word at 0x17C is read into register 2 on both paths, and the zero test below
                // uses it.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x17Cu));
                handled = true;
            }
        }
        if (!handled)
        {
            // Fallback path: the table pointer comes from the object's first word, and the entry
            // is at 0x60 (adjustment) and 0x64 (target). The callee receives object plus that
            // adjustment.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x60u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x64u));
            uint jr_target_t92 = ctx->GetU32(3);
            ctx->SetU64(31, 0x34C9D4u);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jr_target_t92, ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x17Cu));
        }
        // A zero word at 0x17C skips the entry at 0x50/0x54. Both branches finish with the word at
        // 0x390 in register 2.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x390u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x50u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x54u));
            uint jr_target_t93 = ctx->GetU32(3);
            ctx->SetU64(31, 0x34C9F4u);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jr_target_t93, ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x390u));
        }
        // If 0x390 holds zero, only the saved register 16 is restored. Otherwise the code follows
        // the pointer at 0x390+0xE8 and tests the signed halfword at offset 0x9C there.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xE8u));
            ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x9Cu));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            }
            else
            {
                // Only for a nonzero halfword: the result of sub_001241A8 becomes the first
                // argument of sub_00119970, with the object as second argument.
                ctx->SetU64(31, 0x34CA18u);
                sub_001241A8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x34CA24u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00119970(ctx, ram);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            }
        }
        // Restores the return address and releases the frame; register 16 was already restored in
        // each branch above.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CA38(CpuContext* ctx, byte* ram)
    {
        // Result in register 2: the halfword at [[object+0x390]+0xE8]+0x9C minus one, or 4 when
        // 0x390 is zero or that halfword is zero.
        if (RuntimeDispatcher.CheckEntry(0x34CA38u, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x390u));
        bool t0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!t0)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xE8u));
            // The halfword is sign-extended. For example, 3 yields 2 and -1 yields -2.
            ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x9Cu));
            bool t1 = ctx->GetU64(2) != ctx->GetU64(0);
            // The decrement happens before the test result is used. On the zero path register 2 is
            // then overwritten with 4, so the decremented value is discarded.
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            if (t1)
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CA68u, ctx, ram)) return;
        // Reserves a 128-byte frame. It saves registers 16 and 17, the return address and the raw
        // bits of float registers 20 to 23 at 0x60, 0x68, 0x70 and 0x78, all restored before
        // return.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x68u, ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetFpuBits(20));
        Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        Write32(ctx, ram, ctx->GetU32(29) + 0x78u, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetFpuBits(22));
        // Register 16 takes the pointer stored at object+0x390. Register 2 takes the one at
        // object+0x4F0, whose floats at +0x34 and +0x38 are held in f22 and f23 across the calls
        // below.
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x390u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x4F0u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(2) + 0x38u));
        ctx->SetU64(31, 0x34CAA8u);
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(2) + 0x34u));
        // sub_00253ED0 gets the frame base (sp+0) as its first argument and the 0x390 pointer as
        // its second. The frame base is passed again to the later calls.
        sub_00253ED0(ctx, ram);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x34CAB4u);
        // sub_00215868 is called with the 0x390 pointer plus 132 and the value 1. Its result in
        // register 2 is then used as an address.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 132));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 1 gets 1061748736 OR 4059, and those bits are moved unchanged into f0 as a
        // float multiplier.
        ctx->SetS32(1, 1061748736);
        ctx->SetU64(1, ctx->GetU64(1) | 4059u);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(20, ctx->GetU32(3));
        // CvtSW turns the integer halfword into a float before the multiply. For example, a
        // halfword of 4 becomes 4.0 times the constant, stored at object+0x518 and also passed in
        // f12.
        ctx->F[20] = CvtSW((int)ctx->GetFpuBits(20));
        ctx->F[20] = Mul(ctx->F[20], ctx->F[0]);
        ctx->SetU64(31, 0x34CAE0u);
        Write32(ctx, ram, ctx->GetU32(17) + 0x518u, ctx->GetFpuBits(20));
        // The integer result of sub_00248DB8 is converted to float and added to f22, giving the
        // first component at sp+0x10.
        sub_00248DB8(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetU32(2));
        ctx->F[21] = CvtSW((int)ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34CAF8u);
        ctx->F[21] = Add(ctx->F[21], ctx->F[22]);
        // The result of sub_00248DC0 is converted the same way and added to f23, giving the second
        // component at sp+0x14. The third word, at sp+0x18, is an integer zero.
        sub_00248DC0(ctx, ram);
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
        // The bits of 1065353216 are written to all three words at sp+0x20, sp+0x24 and sp+0x28.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(2, unchecked(ctx->GetS32(29) + 32));
        Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->F[0] = Add(ctx->F[0], ctx->F[23]);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 16));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x34CB40u);
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
        // sub_003361C0 receives the object, the address of the three words at sp+0x10, the address
        // of the three words at sp+0x20, and the product in f12.
        sub_003361C0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34CB4Cu);
        ctx->SetS32(5, 2);
        // sub_00248BE0 gets the frame base and 2 before the saved registers are reloaded.
        sub_00248BE0(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CB70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CB70u, ctx, ram)) return;
        // Adds 16 to the stack pointer and continues into sub_0034CB78. That method releases only
        // its own 32 bytes, so register 29 ends 16 above its value on entry.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        sub_0034CB78(ctx, ram);
    }

    public static void sub_0034CB78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CB78u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x34CB8Cu);
        // The object in register 4 is copied to register 16 because sub_00330070 may change
        // register 4. The object is still needed afterward.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00330070(ctx, ram);
        // Each constant is built as 5111808 plus a signed offset. For example, 5111808 - 21040 =
        // 5090768 for offset 0x18. The other two go to 0x380 and offset 0, the words later read as
        // table pointers.
        ctx->SetS32(3, 5111808);
        ctx->SetS32(4, 5111808);
        ctx->SetS32(5, 5111808);
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -21040));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + -21584));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -21528));
        Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(3));
        // Returns the object pointer in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x380u, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CBC8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5111808);
        Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetS32(3, 5111808);
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetS32(6, 5111808);
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // The same three constants as in sub_0034CB78 are stored before sub_00330240 runs here,
        // not after a base call.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -21040));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -21584));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -21528));
        Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(17) + 0x380u, ctx->GetU32(3));
        // sub_00330240 receives the object and zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34CC0Cu);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(6));
        sub_00330240(ctx, ram);
        // Only bit 0 of the second argument matters. Any odd value runs the extra calls, and even
        // values skip them.
        ctx->SetU64(16, ctx->GetU64(16) & 1u);
        bool t0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored right after the test because the masked bit is no longer needed.
        // The branch restores it again after its calls.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        if (!t0)
        {
            ctx->SetU64(31, 0x34CC20u);
            // The result of sub_003BD250 becomes the first argument of sub_003BFF60, with the
            // object as the second.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x34CC2Cu);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CC40u, ctx, ram)) return;
        // Does nothing beyond the entry check and hands control back through OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CC48u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // Unlike sub_0034C978, both arguments are stored without any zero test. The two calls then
        // always run in order.
        Write32(ctx, ram, ctx->GetU32(16) + 0x390u, ctx->GetU32(5));
        ctx->SetU64(31, 0x34CC64u);
        Write32(ctx, ram, ctx->GetU32(16) + 0x4F0u, ctx->GetU32(6));
        // sub_00334A48 still has the object in register 4 from the caller. Register 4 is reloaded
        // from register 16 for sub_00334CD0.
        sub_00334A48(ctx, ram);
        ctx->SetU64(31, 0x34CC6Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00334CD0(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x17Cu));
        // A nonzero word at 0x17C triggers the call through the entry at 0x50/0x54 of the table at
        // offset 0, as in sub_0034C978.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x50u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x54u));
            uint jr_target_t9 = ctx->GetU32(3);
            ctx->SetU64(31, 0x34CC8Cu);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jr_target_t9, ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CCA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CCA0u, ctx, ram)) return;
        // Mirrors sub_0034CB70: adds 16 to the stack pointer and continues into sub_0034CCA8, so
        // register 29 ends 16 above its entry value.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        sub_0034CCA8(ctx, ram);
    }

    public static void sub_0034CCA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CCA8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x34CCBCu);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00330070(ctx, ram);
        ctx->SetS32(3, 5111808);
        ctx->SetS32(4, 5111808);
        ctx->SetS32(5, 5111808);
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -21040));
        // Same pattern as sub_0034CB78, with the same value at 0x18 but offsets -22128 and -22072
        // for the words at 0x380 and 0.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + -22128));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -22072));
        Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x380u, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0034CCF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34CCF8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5111808);
        Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetS32(3, 5111808);
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetS32(6, 5111808);
        Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -21040));
        // Same steps as sub_0034CBC8, using the constants of sub_0034CCA8 for offsets 0x380 and 0.
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -22128));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -22072));
        Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(17) + 0x380u, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34CD3Cu);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(6));
        sub_00330240(ctx, ram);
        // As in sub_0034CBC8, only bit 0 of the second argument decides whether sub_003BD250 and
        // sub_003BFF60 run.
        ctx->SetU64(16, ctx->GetU64(16) & 1u);
        bool t0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        if (!t0)
        {
            ctx->SetU64(31, 0x34CD50u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x34CD5Cu);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
