/*
 * Walks linked lists kept in emulated memory and calls a handler for each element. The routines
 * work on the emulated CPU state `ctx` and the memory `ram`, and follow MIPS register conventions:
 * register 29 is the stack pointer, 31 is the return address, 4–6 carry arguments, 2 carries
 * results, and register 0 always reads as zero. In every list node seen here, offset 0 holds the
 * element pointer and offset 8 holds the next node, with zero ending the list. Each method first
 * asks `RuntimeDispatcher.CheckEntry`, then saves the preserved registers it uses into a stack
 * frame, restores them in the same layout and returns through `RuntimeDispatcher.OnReturn`. Before
 * each call, register 31 is set to the address the callee should return to.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fills one float slot per node pair with a value clamped to [0,1]. The slot's column is the
    /// index passed in register 5, and the value comes from the smallest float returned by handlers
    /// on each node's inner list.
    /// </summary>
    public static void sub_0031DBE0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry, the method returns before building a stack
        // frame, so no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x31DBE0, ctx, ram)) return;
        // The 160-byte frame holds the saved registers at offsets 0 through 152. The epilogue
        // reads them back from the same offsets.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(-160)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        // Arguments 4 and 5 are copied into preserved registers 22 and 23, because the indirect
        // calls below may overwrite the argument registers.
        ctx->SetU64(22, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(23, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // Two parallel lists are walked, with heads at offsets +148 and +160 of the argument-4
        // object. Only the first head decides whether the loop runs at all.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 148u));
        bool b_31DCC0 = (ctx->GetU64(19)) != (ctx->GetU64(0));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 160u));
        if (b_31DCC0)
        {
            // Builds a float bit pattern from an upper-half constant with low bits OR'd in. It is
            // written into each minimum slot as the starting value before any handler result is
            // compared.
            ctx->SetS32(1, (int)((uint)(0x461C0000u)));
            ctx->SetU64(1, (ctx->GetU64(1)) | 16384u);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // Turns the column index into a byte offset into 4-byte float arrays. For example,
            // index 3 gives offset 12.
            ctx->SetS32(20, (int)((ctx->GetU32(23)) << (int)(2)));
            // Sets f20 to 0.0 from register 0's bits. It serves as the lower clamp bound.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            bool g_31DD2C;
            do
            {
                // Each node of both lists points, at +28, to a float array. The second list's
                // array receives the running minimum at the column offset, and the ratio is later
                // written eight bytes further on.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                ctx->SetS32(3, (int)((ctx->GetS32(18)) + (ctx->GetS32(20))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(21));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool b_31DCFC = (ctx->GetU64(16)) != (ctx->GetU64(0));
                ctx->SetS32(2, (int)((ctx->GetS32(18)) + (ctx->GetS32(20))));
                if (b_31DCFC)
                {
                    // The minimum slot's address is kept in register 17, because the handler call
                    // can overwrite register 3.
                    ctx->SetU64(17, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true)
                    {
                        ctx->SetU64(5, (ctx->GetU64(23)) + (ctx->GetU64(0)));
                        // The element's word at +60 points to a descriptor. Its signed 16-bit
                        // value at +40 is added to the element pointer to form argument 4, and its
                        // word at +44 is the function that gets called. For example, an offset of
                        // -8 passes element minus 8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)60));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)40)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)44));
                        uint n_31DCEC = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)unchecked((int)0x31DC78));
                        ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(n_31DCEC, ctx, ram);
                        // The handler's float result in f0 replaces the stored minimum only when
                        // it is strictly smaller. A tie or a NaN leaves the slot unchanged.
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(1));
                        }
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
                        if ((ctx->GetU64(16)) == (ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    // The slot address is recomputed because the calls may overwrite register 2.
                    // On the empty-list path, the earlier assignment already supplies it.
                    ctx->SetS32(2, (int)((ctx->GetS32(18)) + (ctx->GetS32(20))));
                }
                // Computes (A − min) / (A − B), with A read from +172 and B from +176 of the
                // argument-4 object. For example, A=100, B=20 and min=60 give 40/80 = 0.5.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 172u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)((ctx->GetS32(18)) + (int)(8)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 176u));
                ctx->SetS32(2, (int)((ctx->GetS32(3)) + (ctx->GetS32(20))));
                ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
                bool b_31DCE8 = !(ctx->Cop1Condition);
                // The raw ratio is stored first and then overwritten when it falls outside [0,1].
                // For example, min=110 gives −0.125, which becomes 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                if (!b_31DCE8)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                }
                else
                {
                    // 0x3F800000 is the IEEE-754 single-precision encoding of 1.0, used as the
                    // upper clamp bound. A ratio of 1.5 is stored as 1.0.
                    ctx->SetS32(1, (int)((uint)(0x3F800000u)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    }
                }
                // Both lists advance in step, through the next pointers at +16. Only the first
                // list's end stops the loop, and the second list's next pointer is read on every
                // pass regardless.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
                g_31DD2C = (ctx->GetU64(19)) != (ctx->GetU64(0));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
            } while (g_31DD2C);
        }
        // Restores the preserved registers and the return address from the frame offsets used at
        // entry, then releases the 160 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(160)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes every element of every inner list to `sub_0031BB58`, with a mode value and a third
    /// argument of 1. The outer list head is read from the address in argument 5, and each outer
    /// element holds its inner list head at +20.
    /// </summary>
    public static void sub_0031DD38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x31DD38, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Argument 4 is kept in register 19, because register 4 is reused to pass each element.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        bool b_31DD90 = (ctx->GetU64(17)) != (ctx->GetU64(0));
        ctx->SetU64(19, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        if (b_31DD90)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                // Register 2 is set to 2 on every outer pass, since the callee may overwrite it.
                // The mode becomes 2 when argument 4 was zero and 0 otherwise.
                ctx->SetS32(2, (int)(2));
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
                bool b_31DD70 = (ctx->GetU64(16)) != (ctx->GetU64(0));
                if (ctx->GetU64(19) == 0UL)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
                if (b_31DD70)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true)
                    {
                        // Calls `sub_0031BB58` with the element in register 4, the mode in
                        // register 5 and 1 in register 6.
                        ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)unchecked((int)0x31DD84));
                        ctx->SetS32(6, (int)(1));
                        sub_0031BB58(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
                        if ((ctx->GetU64(16)) == (ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }
                // Moves to the next outer node. A zero pointer ends the walk, and an empty inner
                // list just skips to this step.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                if ((ctx->GetU64(17)) == (ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // Restores registers 16–19 and the return address, then releases the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Computes a float for each list element, stores it at the element's +1028 and passes the
    /// element to `sub_0031BB58` with a mode chosen from that float. Register 2 returns 1 if any
    /// element's float was not equal to 1.0, and 0 otherwise, including for an empty list.
    /// </summary>
    public static void sub_0031DDB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x31DDB8, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(-144)));
        // f0 is set to the bit pattern of 1.0. The loop copies it into f20 for comparison.
        ctx->SetS32(1, (int)((uint)(0x3F800000u)));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // The list head is read from the address in argument 6. Register 18 is the result flag and
        // starts at 0.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool b_31DDF0 = (ctx->GetU64(17)) != (ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (b_31DDF0)
        {
            // f21 becomes 0.0 and f20 becomes 1.0. These are the comparison constants used for
            // every element.
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // Base values for two addresses that are formed below by adding negative offsets. They
            // are kept in preserved registers so they survive the calls.
            ctx->SetS32(20, (int)((int)(5963776)));
            ctx->SetS32(19, (int)((int)(5963776)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                // A nonzero word at +1040 skips the computation and uses 1.0 as the element's
                // float.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1040));
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    // Dispatches through the descriptor at the element's +24. The signed 16-bit
                    // value at +32 is added to element+4 to form argument 4, and the word at +36
                    // is the function.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)24));
                    ctx->SetS32(5, (int)((ctx->GetS32(16)) + (int)(4)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
                    uint n_31DE1C = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)unchecked((int)0x31DE38));
                    ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(n_31DE1C, ctx, ram);
                    // Copies 24 bytes from the returned pointer into the stack at sp+0..23. Each
                    // 12-byte half moves as one unaligned 8-byte doubleword through the left/right
                    // load and store pair, followed by a 4-byte word. The source need not be
                    // 8-byte aligned.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                    ctx->SetS32(4, (int)((ctx->GetS32(20)) + (int)(-30832)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 19u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 12u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 19u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 12u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                    ctx->SetU64(31, (ulong)unchecked((int)0x31DE74));
                    // Calls `sub_0045B5D8` with the computed address and the stack copy. Its float
                    // result is passed in f12, with a second address, to `sub_004641E8`, whose f0
                    // result becomes the element's float.
                    ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                    sub_0045B5D8(ctx, ram);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetU64(31, (ulong)unchecked((int)0x31DE80));
                    ctx->SetS32(4, (int)((ctx->GetS32(19)) + (int)(-30304)));
                    sub_004641E8(ctx, ram);
                }
                else
                {
                    ctx->SetS32(1, (int)((uint)(0x3F800000u)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                }
                // The float is written to +1028 on both paths. Equality with 1.0 then selects
                // which call follows.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                bool b_31DE14 = !(ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)1028, ctx->GetFpuBits(0));
                if (!b_31DE14)
                {
                    // When the float equals 1.0, `sub_0031BB58` gets the element with 0 and 0, and
                    // the result flag is left unchanged.
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)unchecked((int)0x31DEA0));
                    ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    sub_0031BB58(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                }
                else
                {
                    // When the float differs from 1.0, the flag is set to 1. The mode is 1 when
                    // the float is greater than 0.0, and 2 when it is zero, negative or NaN,
                    // because the compare is then false.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                    ctx->SetS32(18, (int)(1));
                    bool b_31DF04 = !(ctx->Cop1Condition);
                    ctx->SetS32(5, (int)(2));
                    if (!b_31DF04)
                    {
                        ctx->SetS32(5, (int)(1));
                    }
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)unchecked((int)0x31DEC8));
                    ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    sub_0031BB58(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                }
                // Advances to the next node through +8 and stops at a zero pointer.
                if (ctx->GetU64(17) == (ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // Returns the flag in register 2 before restoring the preserved registers.
        ctx->SetU64(2, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
