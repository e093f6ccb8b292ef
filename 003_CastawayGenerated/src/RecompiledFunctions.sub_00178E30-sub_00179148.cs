/*
 * Methods that work on one object whose address arrives in register 4, reading and writing its
 * fields in the ram buffer through Ps2Memory and keeping all register state in CpuContext.
 * Register 29 serves as the stack pointer and register 31 as the return address, and a callee's
 * result comes back in register 2. sub_00178E70 installs a table address at offset 104 and a word
 * at offset 512. sub_00178EF8 loads a 48-byte block into offsets 496-543. The words at offsets 504
 * and 508 of that block then supply a data word and a function address for the stack messages that
 * sub_00179090 and sub_00179148 send through RuntimeDispatcher.CallIndirect. Every method first
 * asks CheckEntry and skips its body on true, and most finish by passing register 31 to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the record at register 4: word 0 becomes 3, word 16 a fixed address (0x004B0000 +
    /// 0x1140), and every word at offsets 20 through 44 becomes zero. It uses no stack, calls
    /// nothing, and returns the record address in register 2.
    /// </summary>
    public static unsafe void sub_00178E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178E30, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(20))), ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1140u));
        // Register 3 points at offset 36, so its stores at +4 and +8 clear offsets 40 and 44.
        ctx->SetS32(3, ctx->GetS32(4) + unchecked((int)0x24u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(16))), ctx->GetU32(2));
        ctx->SetS32(5, unchecked((int)0x3u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(24))), ctx->GetU32(0));
        // Adding register 0, which reads as zero here, is a plain copy: the record address becomes
        // the return value.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(28))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(32))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)(8))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(0))), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(36))), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up an object from two arguments: it stores two fixed addresses into the object, calls
    /// sub_00179620 on the sub-block at object+400 with 2, then hands the object and the original
    /// second argument to sub_0016E5D8.
    /// </summary>
    public static unsafe void sub_00178E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178E70, ctx, ram)) return;
        // Reserves a 48-byte frame in which registers 16 and 17 are saved as full 128-bit values
        // at +32 and +16 and the return address at +0. The end of the method reads back the same
        // slots.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u));
        ctx->SetS32(3, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))), ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x16D8u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))), ctx->GetVec(17));
        ctx->SetS32(4, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0))), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0x1170u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Offset 104 gets a table address. sub_00179148 later reads a signed halfword at +128 and
        // a function address at +132 of whatever this word points to, so this word must be set
        // before that method runs.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(104))), ctx->GetU32(4));
        ctx->SetS32(5, unchecked((int)0x2u));
        // Offset 512 is set before sub_00179620 runs; sub_00178EF8 keeps this word intact across
        // its block copy.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(512))), ctx->GetU32(3));
        // Register 31 is loaded before each call with the address that the callee's OnReturn will
        // receive.
        ctx->SetU64(31, 0x178EACu);
        // First call: register 4 is object+400 and register 5 is 2. The caller's second argument
        // was moved to register 17 beforehand because register 5 is overwritten here.
        ctx->SetS32(4, ctx->GetS32(16) + unchecked((int)0x190u));
        sub_00179620(ctx, ram);
        // Registers 4 and 5 get back the object and the caller's original second argument for the
        // second call.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x178EB8u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0016E5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x30u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes its argument to sub_00158380 as the second argument, with the word stored at
    /// 0x00490000 + 8164 (0x491FE4) as the first. Register 2 is not touched after the call, so the
    /// callee's result is returned as is.
    /// </summary>
    public static unsafe void sub_00178ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178ED0, ctx, ram)) return;
        // The argument must move to register 5 before register 4 is reloaded with the global word.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)(0x00490000u)));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8164))))));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0))), ctx->GetU64(31));
        ctx->SetU64(31, 0x178EECu);
        sub_00158380(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x10u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies a 48-byte block from the address in register 5 into the object at offsets 496-543,
    /// runs sub_0015A118 on the object, and then calls sub_00179A70 on object+400.
    /// </summary>
    public static unsafe void sub_00178EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178EF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u));
        ctx->SetS32(2, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1B8u));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at offset 512 is read before the copy because the third 8-byte chunk lands on
        // offsets 512-519. It is written back afterwards, so that word survives while the other 44
        // bytes come from the source.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(512))))));
        // Each Left/Right pair moves one 8-byte chunk without needing 8-byte alignment on either
        // side. The Left access is addressed by the chunk's last byte (+7) and the Right access by
        // its first (+0). These four chunks copy source bytes 0-31 to offsets 496-527.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(5) + unchecked((uint)(7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(5) + unchecked((uint)(0))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(5) + unchecked((uint)(15))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(5) + unchecked((uint)(8))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(5) + unchecked((uint)(23))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(5) + unchecked((uint)(16))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(5) + unchecked((uint)(31))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(5) + unchecked((uint)(24))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + unchecked((uint)(503))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + unchecked((uint)(496))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(16) + unchecked((uint)(511))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(16) + unchecked((uint)(504))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(16) + unchecked((uint)(519))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(16) + unchecked((uint)(512))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + unchecked((uint)(527))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(16) + unchecked((uint)(520))));
        // Two more chunks copy source bytes 32-47 to offsets 528-543, reusing registers 4 and 6.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(5) + unchecked((uint)(39))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(5) + unchecked((uint)(32))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(5) + unchecked((uint)(47))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(5) + unchecked((uint)(40))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + unchecked((uint)(535))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + unchecked((uint)(528))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(16) + unchecked((uint)(543))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(16) + unchecked((uint)(536))));
        // Restores the saved word. For example, if offset 512 held X before the copy, it holds X
        // again, whatever bytes 16-19 of the source contained.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(512))), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(396))), ctx->GetU32(2));
        ctx->SetU64(31, 0x178F88u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0))), ctx->GetU32(3));
        sub_0015A118(ctx, ram);
        // Register 2 holds 2 for the store at offset 96. That store comes before the branch, which
        // reuses register 2 for copied bytes.
        ctx->SetS32(2, unchecked((int)0x2u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(528))))));
        // The word at offset 528 is read after sub_0015A118 returns. When it is nonzero, the 12
        // bytes at offsets 532-543 are copied down to offsets 8-19.
        bool b = (ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(96))), ctx->GetU32(2));
        if (!b)
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(16) + unchecked((uint)(539))));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(16) + unchecked((uint)(532))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(540))))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(16) + unchecked((uint)(15))));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(16) + unchecked((uint)(8))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(16))), ctx->GetU32(3));
        }
        ctx->SetU64(31, 0x178FB8u);
        // The final call receives object+400, the same sub-block address that sub_00178E70,
        // sub_00179090 and sub_00179148 pass on.
        ctx->SetS32(4, ctx->GetS32(16) + unchecked((int)0x190u));
        sub_00179A70(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x30u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps a code in register 5 to a float store on the object in register 4, but only when the
    /// global word at 0x00490000 + 8332 is nonzero. Codes 9 and 10 write offset 56, codes 11 and 12
    /// write offset 52, and each of these also sets offset 492 to 1. Any other code, or a zero
    /// global, changes nothing.
    /// </summary>
    public static unsafe void sub_00178FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178FC8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)0xAu));
        bool b = (ctx->GetU64(5) == ctx->GetU64(2));
        // The signed test against 11 is computed before the branch on 10 but used only after it:
        // codes below 11 go to the check for 9, the rest to the checks for 11 and 12. For example,
        // code 5 is below 11 and not 9, so it returns without a store, and code 13 fails both 11
        // and 12.
        ctx->SetU64(2, (unchecked((long)(ctx->GetS64(5))) < (long)(0xBu)) ? 1UL : 0UL);
        if (b)
        {
            ctx->SetS32(2, unchecked((int)(0x00490000u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8332))))));
            bool h = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)0x1u));
            if (!h)
            {
                // 0xC1A00000 and 0x41A00000 differ only in the top bit, which in IEEE 754 single
                // precision is the sign. So codes 10 and 11 store the negative of what codes 9 and
                // 12 store.
                ctx->SetS32(1, unchecked((int)(0xC1A00000u)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The flag at 492 and the float are written together, and the float passes through
                // FPU register 0 only as raw bits.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(492))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(56))), ctx->GetFpuBits(0));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool c = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)0x9u));
        if (!c)
        {
            bool d = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)(0x00490000u)));
            if (d)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8332))))));
                bool g = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)0x1u));
                if (!g)
                {
                    ctx->SetS32(1, unchecked((int)(0x41A00000u)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(492))), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(56))), ctx->GetFpuBits(0));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, unchecked((int)0xBu));
        bool e = (ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, unchecked((int)0xCu));
        if (e)
        {
            ctx->SetS32(2, unchecked((int)(0x00490000u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8332))))));
            bool j = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)0x1u));
            if (!j)
            {
                ctx->SetS32(1, unchecked((int)(0xC1A00000u)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(492))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(52))), ctx->GetFpuBits(0));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool f = (ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, unchecked((int)(0x00490000u)));
        if (f)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8332))))));
            bool l = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)0x1u));
            if (!l)
            {
                ctx->SetS32(1, unchecked((int)(0x41A00000u)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(492))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(52))), ctx->GetFpuBits(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sends a 24-byte stack message to the function whose address is at object+508, then clears
    /// offsets 452-460. Next it runs one of two routines on object+400, chosen by the word at
    /// offset 524. Finally it sets offset 96 to 2 and offset 448 to 1 and clears offset 524.
    /// </summary>
    public static unsafe void sub_00179090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179090, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u));
        ctx->SetS32(2, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48))), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1158u));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0x1u));
        // Register 5 points at the copied block at offset 496, so its +8 and +12 are offsets 504
        // and 508.
        ctx->SetS32(5, ctx->GetS32(16) + unchecked((int)0x1F0u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(524))))));
        // Message layout at the stack pointer: +0 = 1, +4 = word at offset 504, +8 = 0x004B0000 +
        // 0x1158, +12 = word at offset 524, +16 and +20 = 0. sub_00179148 builds the same layout
        // with +0 = 2 and +16 = word at offset 400.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0))), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(8))), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(12))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(20))), ctx->GetU32(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(8))))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(4))), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(12))))));
        uint h = ctx->GetU32(3);
        ctx->SetU64(31, 0x1790DCu);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The call target is read from memory when the method runs, and register 4 carries the
        // message's address.
        RuntimeDispatcher.CallIndirect(h, ctx, ram);
        ctx->SetS32(2, ctx->GetS32(16) + unchecked((int)0x1C4u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(8))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(452))), ctx->GetU32(0));
        // Offset 524 is read again after the indirect call, so a change that callee made decides
        // the branch.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(524))))));
        // A nonzero word selects sub_0015D7D0 and zero selects sub_0015D878. Both get object+400,
        // and both paths leave register 3 = 2 for the store at offset 96.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x179100u);
            ctx->SetS32(4, ctx->GetS32(16) + unchecked((int)0x190u));
            sub_0015D7D0(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x2u));
        }
        else
        {
            ctx->SetU64(31, 0x179110u);
            ctx->SetS32(4, ctx->GetS32(16) + unchecked((int)0x190u));
            sub_0015D878(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x2u));
        }
        ctx->SetS32(4, unchecked((int)0x1u));
        ctx->SetS32(2, unchecked((int)(0x004B0000u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(96))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(448))), ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x16F0u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(8))), ctx->GetU32(2));
        // Clearing offset 524 last means the next run of this method puts 0 in message word +12
        // and takes the sub_0015D878 path, unless the word is set again in between.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(524))), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x40u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 0x50 before entering sub_00179148, which lowers it by 0x50
    /// again. That puts sub_00179148's frame in the 0x50 bytes starting at the stack pointer this
    /// entry received, and its exit leaves the pointer 0x50 above that entry value. Register 31 is
    /// not reloaded, so sub_00179148 returns directly to this method's caller.
    /// </summary>
    public static unsafe void sub_00179140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x50u));
        sub_00179148(ctx, ram);
    }

    /// <summary>
    /// Asks sub_00179AA0 about object+400. A zero result leads to sub_002E90C0 with a fixed
    /// constant. Otherwise it calls a function found through the table at object+104 and then sends
    /// a message whose first word is 2 through the function at object+508.
    /// </summary>
    public static unsafe void sub_00179148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179148, ctx, ram)) return;
        // An 80-byte frame holds register 17 at +48, register 16 at +64 and the return address at
        // +32; the first 24 bytes hold the message.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFB0u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48))), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(64))), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))), ctx->GetU64(31));
        ctx->SetU64(31, 0x179164u);
        ctx->SetS32(4, ctx->GetS32(17) + unchecked((int)0x190u));
        sub_00179AA0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)(0x6E270000u)));
            ctx->SetU64(31, 0x1791E0u);
            // The constant is built in two steps, the upper half from the load and the lower 16
            // bits ORed in, giving 0x6E2778B7.
            ctx->SetU64(4, ctx->GetU64(4) | unchecked(0x78b7uL));
            sub_002E90C0(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)(104))))));
            // The halfword at table+128 is sign-extended before it is added to the object address,
            // so it can move the pointer backwards. For example, 0xFFF0 becomes -16 and register 4
            // becomes object-16. The function address comes from table+132.
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(128))))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(132))))));
            uint i = ctx->GetU32(3);
            ctx->SetU64(31, 0x179180u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(i, ctx, ram);
            // These reads happen after the indirect call, so they see any change it made to
            // offsets 524 and 400.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)(524))))));
            ctx->SetS32(2, unchecked((int)(0x004B0000u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)(400))))));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1158u));
            ctx->SetS32(5, unchecked((int)0x2u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(12))), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(8))), ctx->GetU32(2));
            ctx->SetS32(6, ctx->GetS32(17) + unchecked((int)0x1F0u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))), ctx->GetU32(3));
            ctx->SetS32(16, unchecked((int)(0x004B0000u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(0))), ctx->GetU32(5));
            ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0x16F0u));
            // Offsets 380 and 384 are cleared after the message is built and before it is sent.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)(384))), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)(380))), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(20))), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(8))))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(4))), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(12))))));
            uint j = ctx->GetU32(3);
            ctx->SetU64(31, 0x1791D0u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The target and message word +4 come from offsets 508 and 504, the same places
            // sub_00179090 uses.
            RuntimeDispatcher.CallIndirect(j, ctx, ram);
            // After the call, message word +8 is replaced by 0x004B0000 + 0x16F0, as sub_00179090
            // also does.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(8))), ctx->GetU32(16));
        }
        // Registers 16, 17 and 31 are restored on both paths before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(64)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x50u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
