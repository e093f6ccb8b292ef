/*
 * Guest MIPS routines that run against a CpuContext register file and a flat RAM buffer. Each
 * method takes its arguments in registers 4–7 and returns a result in register 2. Register 29
 * holds the stack pointer for its frame, and control goes back through RuntimeDispatcher.OnReturn
 * with the return address from register 31. sub_003B0A88 looks up an indexed 8-byte entry reached
 * from an object; when the entry's first word is zero it may first build a shared object and keep
 * it in a global word, then passes the entry's second word through three helpers using a stack
 * buffer. Several routines write a table address at offset 8 of an object, call a helper on it
 * and, when bit 0 of their second argument is set, hand the object to sub_003AD028; the rest read
 * one field or return zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is an object whose word at 0x34 leads to an entry table, register 6 is an index
    /// and register 5 is passed on to sub_003A26B0; they are kept in s3, s5 and s6 across calls.
    /// Example: index 3 selects the entry at table+24, whose first word picks the branch and whose
    /// second word, at table+28, is used at the end.
    /// </summary>
    public static unsafe void sub_003B0A88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x003B0A88u, ctx, ram)) return;
        // Reserves 0x90 bytes (0xffffff70 is -0x90 as a signed 32-bit value): s0–s6 (registers
        // 16–22) go in 16-byte slots from 0x80 down to 0x20, the return address at 0x10, and the
        // 16 bytes at sp+0 serve as the scratch buffer used later.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffff70u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
        // Adding register 0, the MIPS zero register, makes this a plain copy; the same idiom is
        // used for every register move below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        // Scales the index by 8 because each table entry is two 32-bit words, the first read here
        // and the second at entry+4 later.
        ctx->SetS32(3, (int)(((uint)ctx->GetU32(21)) << 3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // Follows object+0x34 to a descriptor and its word at 0x0c to the entry table, then loads
        // the entry's first word, which decides the branch.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x34u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0cu));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var c = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // A non-zero first word is passed straight to sub_003AFFF0, with registers 5 and 6 still
        // holding the caller's original arguments, and the rest of the routine is skipped.
        if (!c)
        {
            ctx->SetU64(31, 0x003b0ad8u);
            sub_003AFFF0(ctx, ram);
            // s0 is restored inside each branch; the other saved registers are restored after the
            // if/else.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        }
        else
        {
            // 0x004A0000 plus 0xfffff5f0 wraps modulo 2^32 to 0x0049F5F0, the global word that
            // receives the shared object; s4 keeps the base so the word can be reread and updated.
            ctx->SetS32(3, unchecked((int)0x004A0000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffff5f0u));
            // The object is built only when this global is zero; if it is already set, building
            // and the first dispatch are skipped and control goes straight to the lookup at the
            // end.
            var d = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            if (!d)
            {
                // The object's halfword at 0x30 selects one of two build paths; the non-zero path
                // rereads it into s0 as the second argument of sub_003A2418, while the zero path
                // passes a fixed 4.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0x30u));
                var e = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x00530000u));
                if (!e)
                {
                    // Calls sub_003ACFC8 with the word at 0x0052991C (0x00530000 plus 0xffff991c,
                    // wrapping) and 36; its register-2 result is used as the new object, kept in
                    // s1.
                    ctx->SetS32(5, (int)36);
                    ctx->SetU64(31, 0x003b0b08u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991cu));
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // The word at 0x2c of the caller's object is held in s2 across the helper
                    // calls and becomes field 0x20 of the new object.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x2cu));
                    ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0x30u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003b0b20u);
                    ctx->SetS32(5, (int)20);
                    // sub_003ACB48 gets the new object and 20 before this routine writes any of
                    // the object's fields.
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, unchecked((int)0x004F0000u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                    ctx->SetS32(4, ctx->GetS32(17) + 0x0c);
                    ctx->SetU64(31, 0x003b0b38u);
                    // Offset 8 holds 0x004F1340 while sub_003A2418 runs on the address of offset
                    // 0x0c; only after it returns is it replaced by 0x004F60A0, so reordering
                    // these writes changes what that call sees.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x08u, ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    ctx->SetS32(3, unchecked((int)0x004F0000u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x20u, ctx->GetU32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x60a0);
                    var f = ctx->GetU64(18) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x08u, ctx->GetU32(3));
                    // With a non-zero stored word, calls through its table: the word at its offset
                    // 8 gives a table whose signed halfword at +8 is added to the word to form
                    // register 4 and whose word at +0x0c is the target; registers 5–7 carry two
                    // addresses and 56.
                    if (!f)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x08u));
                        ctx->SetS32(5, unchecked((int)0x004F0000u));
                        ctx->SetS32(6, unchecked((int)0x004F0000u));
                        ctx->SetS32(5, ctx->GetS32(5) + 0x57f8);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x08u));
                        ctx->SetS32(6, ctx->GetS32(6) + 0x57a0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0cu));
                        ctx->SetS32(7, (int)56);
                        var g = ctx->GetU32(2);
                        ctx->SetU64(31, 0x003b0b74u);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(g, ctx, ram);
                    }
                    // The new object is written to the global only after its fields are set and
                    // the dispatch has run.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0xfffff5f0u, ctx->GetU32(17));
                }
                else
                {
                    // Same build as above with registers shifted (object in s0, the 0x2c word in
                    // s1), a fixed 4 for sub_003A2418, and 0x004F5770 and 48 in the dispatch
                    // instead of 0x004F57F8 and 56.
                    ctx->SetS32(5, (int)36);
                    ctx->SetU64(31, 0x003b0b88u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991cu));
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x2cu));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003b0b9cu);
                    ctx->SetS32(5, (int)20);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, unchecked((int)0x004F0000u));
                    ctx->SetS32(4, ctx->GetS32(16) + 0x0c);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                    ctx->SetS32(5, (int)4);
                    ctx->SetU64(31, 0x003b0bb4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x08u, ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    ctx->SetS32(3, unchecked((int)0x004F0000u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20u, ctx->GetU32(17));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x60a0);
                    var i = ctx->GetU64(17) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x08u, ctx->GetU32(3));
                    if (!i)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x08u));
                        ctx->SetS32(5, unchecked((int)0x004F0000u));
                        ctx->SetS32(6, unchecked((int)0x004F0000u));
                        ctx->SetS32(5, ctx->GetS32(5) + 0x5770);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x08u));
                        ctx->SetS32(6, ctx->GetS32(6) + 0x57a0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0cu));
                        ctx->SetS32(7, (int)48);
                        var j = ctx->GetU32(2);
                        ctx->SetU64(31, 0x003b0bf0u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0xfffff5f0u, ctx->GetU32(16));
                }
                // Runs only after an object was just built on either path: reloads it from the
                // global and makes one call through its table (signed halfword at table+8, target
                // at table+0x0c) with 0x004F5868, 0x004F5898 and 214 in registers 5–7.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffff5f0u));
                ctx->SetS32(5, unchecked((int)0x004F0000u));
                ctx->SetS32(6, unchecked((int)0x004F0000u));
                ctx->SetS32(5, ctx->GetS32(5) + 0x5868);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x08u));
                ctx->SetS32(6, ctx->GetS32(6) + 0x5898);
                ctx->SetS32(7, (int)214);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x08u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0cu));
                var k = ctx->GetU32(2);
                ctx->SetU64(31, 0x003b0c20u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(k, ctx, ram);
            }
            // Reached whether the global already existed or was just built; the entry address is
            // recomputed from the saved index because the calls above can change temporaries, and
            // this time the second word, at entry+4, goes to sub_00364288 with register 4 pointing
            // at the scratch buffer at sp.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x34u));
            ctx->SetS32(2, (int)(((uint)ctx->GetU32(21)) << 3));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0cu));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(31, 0x003b0c3cu);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
            sub_00364288(ctx, ram);
            // sub_003A26B0 gets the address of offset 0x0c of the shared object, the scratch
            // buffer, and the caller's original register 5 value from s6.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffff5f0u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003b0c50u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x0c);
            sub_003A26B0(ctx, ram);
            // sub_003642D0 is called on the same buffer with 2; whatever it leaves in register 2
            // is left in place for the caller.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003b0c5cu);
            ctx->SetS32(5, (int)2);
            sub_003642D0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        }
        // Common epilogue: restores s1–s6 and the return address, then releases the 0x90 bytes;
        // both branches arrive with s0 already restored.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Keeps its two arguments in s0 and s1, calls sub_003ACFC8 with the word at 0x0052991C and 56,
    /// then passes that result as register 4 and the original arguments as registers 5 and 6 to
    /// sub_003AFCB8, whose register 2 is left as the result.
    /// </summary>
    public static unsafe void sub_003B0C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0C88u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffd0u));
        ctx->SetS32(2, unchecked((int)0x00530000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991cu));
        // The return address is saved before the first call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x003b0cb0u);
        ctx->SetS32(5, (int)56);
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003b0cc0u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003AFCB8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the word at offset 0x3c of the object in register 4, with no stack frame.
    /// </summary>
    public static unsafe void sub_003B0CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0CD8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x3cu));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_003B0CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0CE0u, ctx, ram)) return;
        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_003B0CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0CE8u, ctx, ram)) return;
        // Returns the word at offset 0x34, the field sub_003B0A88 follows to reach its entry
        // table.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x34u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_003B0CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0CF0u, ctx, ram)) return;
        // Returns the word at offset 0x38 of the object in register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 the eight bytes starting at offset 0x40 of the object in register 4,
    /// which need not be 8-byte aligned: the left/right load pair reads them, the left/right store
    /// pair copies them to a 16-byte stack slot, and the value is rebuilt from the two words stored
    /// there.
    /// </summary>
    public static unsafe void sub_003B0CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0CF8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0x47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0x40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        ctx->SetS32(4, unchecked((int)0xffffffffu));
        // All ones shifted left by 32 gives 0xFFFFFFFF00000000, a mask that keeps the high half of
        // register 2.
        ctx->SetU64(4, ctx->GetU64(4) << 0x20);
        ctx->SetS32(6, unchecked((int)0xffff0000u));
        // 0xffff0000 sign-extended to 64 bits and shifted right logically by 32 gives
        // 0x00000000FFFFFFFF, a mask for the low half.
        ctx->SetU64(6, ctx->GetU64(6) >> 0x20);
        // The low word is loaded zero-extended so that OR-ing it in cannot set bits in the high
        // half.
        ctx->SetZ32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        // The word at sp+4 moves into bits 32–63; with the two masks, register 2 ends up with the
        // word at sp+0 in bits 0–31 and the word at sp+4 in bits 32–63.
        ctx->SetU64(3, ctx->GetU64(3) << 0x20);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_003B0D40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0D40u, ctx, ram)) return;
        // Only the entry check and the return happen here; register 2 is left unchanged.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_003B0D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0D48u, ctx, ram)) return;
        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes 0x004F5D40 at offset 8 of the object in register 4 and calls sub_003AFB50 with the
    /// object and zero. Afterwards, when bit 0 of the second argument is set, it passes the word at
    /// 0x0052991C, the object and 72 to sub_003AD028. Example: an argument of 3 has bit 0 set, so
    /// that call runs; 2 does not.
    /// </summary>
    public static unsafe void sub_003B0D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0D50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffd0u));
        ctx->SetS32(2, unchecked((int)0x004F0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 0x5d40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // This write happens before sub_003AFB50 runs, so that call sees 0x004F5D40 at offset 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x08u, ctx->GetU32(2));
        ctx->SetU64(31, 0x003b0d7cu);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003AFB50(ctx, ram);
        // Only bit 0 of the saved second argument is tested; the other bits are ignored.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x00530000u));
        if (!b)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991cu));
            ctx->SetU64(31, 0x003b0d98u);
            ctx->SetS32(6, (int)72);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Given an object in register 4, calls through the table of its word at 0x20 when that word is
    /// non-zero, then calls sub_003AC7F8 on the object in either case.
    /// </summary>
    public static unsafe void sub_003B0DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0DB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffe0u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Offset 0x20 is where sub_003B0A88 stores the 0x2c word of the caller's object; zero
        // means the indirect call is skipped.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
        var b = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)0x004F0000u));
        if (!b)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x08u));
            ctx->SetS32(6, unchecked((int)0x004F0000u));
            ctx->SetS32(5, ctx->GetS32(5) + 0x5830);
            // This call uses the table's second slot: the signed halfword at +0x10 is added to the
            // pointer, the target is at +0x14, and registers 5–7 get 0x004F5830, 0x004F57A0 and
            // 133.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
            ctx->SetS32(6, ctx->GetS32(6) + 0x57a0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            ctx->SetS32(7, (int)133);
            var c = ctx->GetU32(2);
            ctx->SetU64(31, 0x003b0df0u);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        // s0 keeps the object across the indirect call, which may change register 4.
        ctx->SetU64(31, 0x003b0df8u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003AC7F8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Like sub_003B0DB0, but when the word at 0x20 is non-zero it calls the address stored at
    /// 0x0049F5AC (0x004A0000 plus 0xfffff5ac, wrapping), with register 4 still the object,
    /// register 5 the 0x20 word and register 6 0x004F5858; sub_003AC7D8 then runs on the object in
    /// either case.
    /// </summary>
    public static unsafe void sub_003B0E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0E08u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffe0u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x004A0000u));
        if (!b)
        {
            ctx->SetS32(6, unchecked((int)0x004F0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffff5acu));
            var c = ctx->GetU32(3);
            ctx->SetU64(31, 0x003b0e34u);
            ctx->SetS32(6, ctx->GetS32(6) + 0x5858);
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        ctx->SetU64(31, 0x003b0e3cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003AC7D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes 0x004F60A0 at offset 8 of the object in register 4, calls sub_003A2478 on the address
    /// of offset 0x0c with 2, then sub_003ACCC8 with the object and zero; when bit 0 of the second
    /// argument is set it passes the word at 0x0052991C, the object and 36 to sub_003AD028.
    /// </summary>
    public static unsafe void sub_003B0E50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B0E50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffd0u));
        ctx->SetS32(2, unchecked((int)0x004F0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 0x60a0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x004F60A0 is the value sub_003B0A88 leaves at offset 8 of the objects it builds; the 36
        // below matches what that routine passes to sub_003ACFC8 with the same first argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x08u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 0x0c);
        ctx->SetU64(31, 0x003b0e80u);
        ctx->SetS32(5, (int)2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003b0e8cu);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 is tested, as in sub_003B0D50.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x00530000u));
        if (!b)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991cu));
            ctx->SetU64(31, 0x003b0ea8u);
            ctx->SetS32(6, (int)36);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
