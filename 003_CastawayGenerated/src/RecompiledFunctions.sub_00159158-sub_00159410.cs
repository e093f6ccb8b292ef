/*
 * Three routines work on a shared CPU register context and emulated PS2 memory. Each returns at
 * once when RuntimeDispatcher.CheckEntry reports true. Otherwise it lowers register 29 to open a
 * stack frame, saves the registers it reuses plus register 31, and restores them all before
 * passing register 31 to RuntimeDispatcher.OnReturn. Inputs arrive in registers 4 and 5 and are
 * copied into saved registers so they survive nested calls, while outgoing calls take inputs in
 * registers 4 to 8. sub_00159410 writes the global word at 4784128+8168, which the other two read
 * and pass on, and fills the global at 4784128+8156 when it is zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Does nothing further when the word at offset 76 of the second argument is zero. Otherwise it
    /// runs sub_00158DE0 and sub_00158538 when the global at 4784128+8332 is set, and may finish
    /// through sub_00159928. It then fetches an object through sub_00178E28 and, if sub_00178B48
    /// accepts it, hands it to sub_001594F0.
    /// </summary>
    public static unsafe void sub_00159158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x159158, ctx, ram)) return;

        // The frame is 144 bytes: registers 18, 17 and 16 go at offsets 96, 112 and 128, and
        // register 31 goes at 80. Each register must be stored before it is overwritten below.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Adding register 0, which always reads as zero, copies the value. Register 17 keeps the
        // second argument, and register 18 (set two lines down) keeps the first, for use after
        // every nested call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b)
        {
            // A fixed base plus an offset forms a global address. Register 2 is set to the same
            // base again below because the inner branch reads 8168 from it.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
            bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4784128);
            if (!b1)
            {
                // The global word at base+8168 becomes register 5 for sub_00158DE0 and
                // sub_00158538 and is kept in register 16. The first argument stays in register 4
                // for the first call, and the second argument is register 6 for both.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8168));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1413532ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00158DE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1413548ul);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00158538(ctx, ram);
                ctx->SetU64(31, 1413556ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00178E20(ctx, ram);
                // A zero result from sub_00178E20 skips the whole lookup and the sub_00159928 call
                // below.
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5308416);
                if (!b2)
                {
                    // The two additions give 5308416+19376+200 = 5327992, the address handed to
                    // sub_0034E178. Its result is kept in register 16 and later passed to
                    // sub_00159928 as register 7.
                    ctx->SetS32(4, ctx->GetS32(4) + 19376);
                    ctx->SetU64(31, 1413576ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 200);
                    sub_0034E178(ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // Reads a count at offset 60 of the object named by the global at
                    // 5308416+20136. The count minus one, times four, indexes a table of 4-byte
                    // words at 4784128+8176. For example, a count of 3 gives index 2 and byte
                    // offset 8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136));
                    ctx->SetS32(6, 4784128);
                    // Three 32-bit words are staged at stack offsets 64, 68 and 72: offsets 32 and
                    // 36 of the second argument, then the table word. The FPU registers only carry
                    // their raw bits here.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                    ctx->SetS32(6, ctx->GetS32(6) + 8176);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60));
                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 1413648ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(0));
                    // Called with register 4 as the stack base and register 5 pointing at the
                    // three staged words. The same stack base is then passed to sub_00159928 as
                    // register 8.
                    sub_003DB6D0(ctx, ram);
                    // The OR of the two constants forms the single word that sub_00159928 receives
                    // in register 6.
                    ctx->SetS32(6, -1950023680);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(6) | 5330);
                    ctx->SetU64(31, 1413676ul);
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00159928(ctx, ram);
                }
            }
            // Runs whenever the offset-76 word was nonzero, whatever the outcome of the global
            // check above.
            ctx->SetU64(31, 1413684ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00178E28(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1413696ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00178B48(ctx, ram);
            bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!b3)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1413716ul);
                ctx->SetS32(6, ctx->GetS32(17) + 32);
                // Register 6 is the address 32 bytes into the second argument, the same place the
                // staged words came from.
                sub_001594F0(ctx, ram);
            }
        }
        // Restores the saved registers in the reverse layout of the prologue, then releases the
        // 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes two arguments. It may run a chain of checks on the object found through a global, then
    /// processes ten 28-byte records inside the second argument. It makes two table-driven indirect
    /// calls and builds stack buffers for sub_003DB6D0 and sub_001757D0 before calling
    /// sub_00159928.
    /// </summary>
    public static unsafe void sub_00159270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x159270, ctx, ram)) return;

        // The frame is 240 bytes and holds registers 16 to 23, register 31 at 80, and the raw bits
        // of FPU registers 20 and 21 at 224 and 232.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        ctx->SetS32(22, 4784128);
        // The large offset wraps in 32-bit unsigned addition, so the address is 5308416-22864 =
        // 5285552. A zero word there skips the whole checking chain.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944432));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(21));
        bool b = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(20));
        if (!b)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 1413828ul);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034ABB0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1413840ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0034E5E0(ctx, ram);
            bool b1 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5373952);
            if (!b1)
            {
                ctx->SetU64(31, 1413856ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 is set to the object plus 132 before the test, but it is used only
                // when sub_002535B0 returned nonzero.
                ctx->SetS32(4, ctx->GetS32(16) + 132);
                if (!b2)
                {
                    ctx->SetU64(31, 1413872ul);
                    ctx->SetS32(5, 34);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // Because of the double negation, sub_0033AE28 runs only when the signed
                    // 16-bit value at the address returned by sub_00215868 is zero.
                    bool b3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 5373952);
                    if (!b3)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8168));
                        ctx->SetU64(31, 1413896ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0033AE28(ctx, ram);
                    }
                }
            }
        }
        ctx->SetS32(2, 5373952);
        // Loop setup: register 16 walks records starting 112 bytes into the second argument, and
        // register 20 holds the fixed address 5373952+21344 passed to each sub_001635C8 call.
        ctx->SetS32(21, ctx->GetS32(19) + 8);
        ctx->SetS32(20, ctx->GetS32(2) + 21344);
        ctx->SetS32(18, ctx->GetS32(29) + 64);
        ctx->SetS32(16, ctx->GetS32(19) + 112);
        ctx->SetS32(17, 9);
        bool b4;
        do
        {
            ctx->SetU64(31, 1413928ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0017A670(ctx, ram);
            bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
            // The global at 4784128+8168 is read again on each pass and passed as register 5. It
            // is loaded before the branch but used only when sub_0017A670 returns nonzero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8168));
            if (!b5)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1413948ul);
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                sub_001635C8(ctx, ram);
            }
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            // The count starts at 9, and the loop stops once it drops below zero, so ten records
            // are visited. They lie at offsets 112, 140, …, 364 of the second argument.
            b4 = ctx->GetS64(17) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 28);
        } while (b4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8168));
        // The same constant bit pattern goes into FPU registers 20 and 12. FPU register 20 is
        // written again into the staged buffer further down.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Indirect call: the global object's word at offset 96 names a table. A signed 16-bit
        // value at table offset 616 is added to the object address to form register 4, and the
        // target comes from table offset 620.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620));
        uint v = ctx->GetU32(3);
        ctx->SetU64(31, 1413996ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(v, ctx, ram);
        // The second argument is dispatched the same way, through its word at offset 104, using
        // table offsets 208 and 212.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
        uint w = ctx->GetU32(3);
        ctx->SetU64(31, 1414016ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(w, ctx, ram);
        // FPU register 0 is copied into FPU register 21 before the next line overwrites register
        // 0. Otherwise the value left after the indirect call would be lost.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        // Stages offset 8 of the second argument at stack offset 64, offset 12 at 68, and zero at
        // 72 for sub_003DB6D0.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1414052ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        sub_003DB6D0(ctx, ram);
        // Rewrites the staged words: FPU register 20 goes to offsets 64 and 68 (register 18 is the
        // stack base plus 64), and the value saved in FPU register 21 goes to 72, for
        // sub_001757D0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1414076ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(21));
        sub_001757D0(ctx, ram);
        // Calls sub_00159928 with the first argument, the second argument, this combined constant,
        // the fixed address in register 20, and the stack base.
        ctx->SetS32(6, 320339968);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 30297);
        ctx->SetU64(31, 1414104ul);
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00159928(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // Restores the two saved FPU registers before the frame is released.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes two arguments. It copies word 152 of the first argument into the global at
    /// 4784128+8156+12 (that is, base+8168). It may then find an entry object through sub_00178038,
    /// dispatch on it, and clear several words of the first argument and one global.
    /// </summary>
    public static unsafe void sub_00159410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x159410, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the base 4784128, and register 3 holds the same base for the store
        // into base+8168. That store happens on every path, before the zero test.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
        bool b = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8168, ctx->GetU32(2));
        // Only when the global at base+8156 is zero: sub_003C03B0 is called with 80, its result
        // goes to sub_0014FD60, and register 2 after that call is stored back at base+8156.
        if (!b)
        {
            ctx->SetU64(31, 1414224ul);
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1414232ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156, ctx->GetU32(2));
        }
        // Reloads the global so both paths continue with the same value. Register 17 takes word 44
        // of the second argument, used as an index.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1414256ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
        // The index times 8 selects an 8-byte entry in the table named at offset 28 of the global
        // object, and the second word of that entry is read. For example, index 3 reads at
        // table+28. When sub_00178038 returns zero, register 6 is zero instead.
        ctx->SetS32(3, (int)(ctx->GetU32(17) << 3));
        if (!b1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        }
        else
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        }
        bool b2 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        // A zero entry skips the rest.
        if (!b2)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164));
            // Otherwise, word 48 of the second argument is stored at entry offset 76. The entry is
            // then dispatched through its word at 104 using table offsets 192 and 196.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 76, ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196));
            uint x = ctx->GetU32(3);
            ctx->SetU64(31, 1414324ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(x, ctx, ram);
            // Clears five words of the first argument (offsets 168 to 184) and the global at
            // 5308416-22856, since the unsigned offset wraps.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172, ctx->GetU32(0));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 168, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176, ctx->GetU32(0));
        }
        // Restores the four saved registers and register 31 from the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
