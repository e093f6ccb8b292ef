/*
 * These routines run against an emulated register file and RAM: each reads its inputs from
 * CpuContext registers and from memory through Ps2Memory, and returns through
 * RuntimeDispatcher.OnReturn. Each routine starts with a RuntimeDispatcher.CheckEntry test, then
 * lowers register 29 to open a stack frame and saves registers 16 and 31 there; they are restored
 * and the frame released just before OnReturn. sub_0026A688 and sub_0026A798 are step functions
 * over the same object layout. They branch on a state word at +28 of the object passed in register
 * 4 and on word +112 of the object it points to from +8, and may set words +104 and +108 there.
 * sub_0026A840 builds four records, offers each to sub_0026EEB8 and adds the accepted ones to a
 * pointer list on the object, then makes an indirect call through a table reached from the
 * object's +24.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Advances the state word at +28 once per call; in states 1 and 3 it counts a float at +32
    /// down by the amount the caller leaves in F[12].
    /// </summary>
    public static unsafe void sub_0026A688(CpuContext* ctx, byte* ram)
    {
        // A true result returns before the stack pointer moves, so no frame is opened or unwound
        // on that path.
        if (RuntimeDispatcher.CheckEntry(2533000u, ctx, ram)) return;
        // Frame of 32 bytes: 128-bit register 16 goes at +16 and register 31 at +0, and the same
        // offsets are read back at the end, so the -32 here and the +32 at the end must stay
        // equal.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // Register 16 keeps the object pointer for the whole body because register 4 is reused for
        // the pointer loaded from +8.
        ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 112))));
        // A nonzero word at +112 of the +8 object sends control to the else branch; register 2 is
        // preset to 1 as the value that branch compares against.
        bool ownerBusy = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!ownerBusy)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))));
            bool phaseSet = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 6 = 1 is both the state-1 comparison value and, in state 3, the value
            // written to +104.
            ctx->SetS32(6, 1);
            if (!phaseSet)
            {
                // State 0 builds a float bit pattern in two halves (upper value, then OR of the
                // low bits), moves it into F[0], and stores state 1 plus that float at +32 as the
                // starting count.
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)), ctx->GetFpuBits(0));
            }
            else
            {
                bool notPhaseOne = ctx->GetU64(3) != ctx->GetU64(6);
                // Register 5 = 2 serves as the state-2 comparison value and later as the value
                // written to +108 in state 3.
                ctx->SetS32(5, 2);
                if (!notPhaseOne)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32))));
                    ctx->SetS32(1, 1000538112);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // The count at +32 is reduced by F[12] and written back on every state-1 call,
                    // whether or not the state changes.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool timerRunning = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)), ctx->GetFpuBits(0));
                    // CompareLt(F1, F0) is false once the count is no longer above the constant in
                    // F[1], and only then does the state become 2.
                    if (!timerRunning)
                    {
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(2));
                    }
                }
                else
                {
                    bool notPhaseTwo = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(2, 3);
                    if (!notPhaseTwo)
                    {
                        // State 2 loads a pointer from a fixed address, passes its word at +60 to
                        // sub_0034F598 in register 4, and moves to state 3 after that call
                        // returns; register 31 is set first so the callee returns here.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20136))));
                        ctx->SetU64(31, 2533152ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 60))));
                        sub_0034F598(ctx, ram);
                        ctx->SetS32(3, 3);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(3));
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32))));
                        // F[1] is loaded from register 0, which this code uses as a zero source,
                        // so state 3 counts down to 0.0 rather than to a constant.
                        ctx->SetFpuBits(1, ctx->GetU32(0));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool timerRunning = ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)), ctx->GetFpuBits(0));
                        // Example: +32 holds 0.3 and F[12] is 0.2; the first call leaves 0.1,
                        // still above zero; the next leaves -0.1, so 1 and 2 are written to +104
                        // and +108.
                        if (!timerRunning)
                        {
                            // Register 4 still holds the +8 object here; the state stays 3, so
                            // every later call lowers the count again and repeats these two
                            // writes.
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 104)), ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 108)), ctx->GetU32(5));
                        }
                    }
                }
            }
        }
        else
        {
            bool ownerOne = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 2);
            // Runs only when the word at +112 is 2, since register 2 was just set to 2.
            if (!ownerOne && ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, 4);
                // Register 2 was set to 4, so only state 4 reaches the reset.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // Clearing both the state and the +112 word lets the next call take the
                    // state-0 path again.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 112)), ctx->GetU32(0));
                }
            }
        }
        // Restores registers 16 and 31 from the frame before releasing it, so the caller sees its
        // own register 16 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Creates four records, offers each to sub_0026EEB8, and for each one accepted adds it to the
    /// object's list and stores the object in the record's +8; it ends with an indirect call.
    /// </summary>
    public static unsafe void sub_0026A840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2533440u, ctx, ram)) return;
        // Frame of 48 bytes: words at +0, +4, +8 and +12 hold the four record pointers, register
        // 31 is at +16 and register 16 at +32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(31, 2533460ul);
        ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        // sub_0026A840 does not read what sub_0033C348 returns; register 31 is set before each
        // call as that callee's return address.
        sub_0033C348(ctx, ram);
        ctx->SetU64(31, 2533468ul);
        ctx->SetS32(4, 32);
        // The register 2 that sub_003C03B0 returns is used as the base of the new record; 32 is
        // passed in register 4 here and for the third record, 36 for the second and fourth.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, -1);
        ctx->SetS32(4, 1);
        // Each record's word at +24 gets a different fixed address, formed by adding a negative
        // offset to the same base.
        ctx->SetS32(3, ctx->GetS32(3) + -4424);
        // Fields of each record: +0 holds its index (0 to 3 across the four), +4 and +12 are -1,
        // +8 and +16 are 0, and +20 is 1.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 20)), ctx->GetU32(4));
        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)), ctx->GetU32(6));
        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 24)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)), ctx->GetU32(0));
        ctx->SetU64(31, 2533528ul);
        // The record pointer is kept in a stack slot because later calls overwrite registers 2 and
        // 5, and the growth call is given this slot's address.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU32(2));
        // Called with the object in register 4 and the record in register 5; a nonzero register 2
        // result skips both the list addition and the +8 assignment.
        sub_0026EEB8(ctx, ram);
        bool firstFailed = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (!firstFailed)
        {
            // Words +48 and +52 act as a fill pointer and a limit. Example: +48 = X and +52 = X+8
            // lets two records be stored in place, X then X+4, and a third goes to sub_0026E538.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 48))));
                // With room left, the record pointer is written at the fill address and the fill
                // pointer at +48 advances by 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
                ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2533592ul);
                // With no room, sub_0026E538 receives the object's +44 address, the current fill
                // pointer and the address of the stack slot holding the record.
                ctx->SetU64(6, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                sub_0026E538(ctx, ram);
            }
            // The record is reloaded from its slot after either path and its +8 set to the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(16));
        }
        ctx->SetU64(31, 2533608ul);
        ctx->SetS32(4, 36);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, 1);
        ctx->SetS32(7, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -4496);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 20)), ctx->GetU32(6));
        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)), ctx->GetU32(7));
        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 24)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)), ctx->GetU32(0));
        ctx->SetU64(31, 2533668ul);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(2));
        // Second record, index 1 at +0, goes through the same accept-and-add steps using stack
        // slot +4.
        sub_0026EEB8(ctx, ram);
        bool secondFailed = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (!secondFailed)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u)));
            bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 4);
            if (!listFull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 48))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
                ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2533732ul);
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(16));
        }
        ctx->SetU64(31, 2533748ul);
        ctx->SetS32(4, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, -1);
        ctx->SetS32(6, ctx->GetS32(6) + -4568);
        ctx->SetS32(3, 2);
        ctx->SetS32(7, 1);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)), ctx->GetU32(8));
        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 20)), ctx->GetU32(7));
        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 24)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)), ctx->GetU32(0));
        ctx->SetU64(31, 2533812ul);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(2));
        // Third record, index 2, uses stack slot +8.
        sub_0026EEB8(ctx, ram);
        bool thirdFailed = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (!thirdFailed)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u)));
            bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 8);
            if (!listFull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 48))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8))));
                ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2533876ul);
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(16));
        }
        ctx->SetU64(31, 2533892ul);
        ctx->SetS32(4, 36);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, -1);
        ctx->SetS32(6, ctx->GetS32(6) + -4640);
        ctx->SetS32(3, 3);
        ctx->SetS32(7, 1);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)), ctx->GetU32(8));
        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 20)), ctx->GetU32(7));
        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 24)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)), ctx->GetU32(0));
        ctx->SetU64(31, 2533956ul);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(2));
        // Fourth record, index 3, uses stack slot +12; whether or not it is added, both branches
        // end with the object's +24 word in register 2.
        sub_0026EEB8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24))));
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(16) + 44);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u)));
            bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 12);
            if (!listFull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 48))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 12))));
                ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2534024ul);
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 12))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24))));
        }
        // The table at +24 supplies a signed 16-bit offset at +32, added to the object to form
        // register 4, and a target address at +36. Example: an offset of -8 passes object-8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 32))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 36))));
        uint t0 = ctx->GetU32(3);
        ctx->SetU64(31, 2534052ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The target is fetched into a local first, since register 3 is not read after being
        // overwritten and register 31 must hold this return address before the call.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // The frame is unwound only after the indirect call returns, using the same +32 and +16
        // slots as the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Another step function on the same layout; with the +112 word at 0 and state 0 it calls
    /// sub_0033C7A8 and writes 1 and 2 to +104 and +108 on every such call, leaving the state
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0026A798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2533272u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 112))));
        bool ownerBusy = ctx->GetU64(3) != ctx->GetU64(0);
        // Register 5 = 1 is the comparison value for both the owner word and the state word in the
        // else branch.
        ctx->SetS32(5, 1);
        if (!ownerBusy)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))));
            // Only state 0 acts when the +112 word is 0; any other state returns without writing
            // anything.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Stores 444 at stack +0 and 333 at stack +4, then passes the stack address in
                // register 4 and 0 in register 5 to sub_0033C7A8.
                ctx->SetS32(3, 333);
                ctx->SetS32(2, 444);
                ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)), ((uint)(ctx->GetU32(3))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ((uint)(ctx->GetU32(2))));
                ctx->SetU64(31, 2533344ul);
                ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                sub_0033C7A8(ctx, ram);
                // The +8 pointer is reloaded because register 4 was replaced by the stack address
                // for the call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))));
                ctx->SetS32(4, 2);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 104)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 108)), ctx->GetU32(4));
            }
        }
        else
        {
            bool ownerOne = ctx->GetU64(3) == ctx->GetU64(5);
            ctx->SetS32(2, 2);
            // Runs only when the +112 word is 2; register 3 then holds 2 for the writes below.
            if (!ownerOne && ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))));
                if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    // In state 1, both +104 and +108 receive 2, taken from register 3.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 104)), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 108)), ((uint)(ctx->GetU32(3))));
                }
                else if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    // In state 2, the state and the +112 word are cleared, so the next call takes
                    // the state-0 path.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 112)), ctx->GetU32(0));
                }
            }
        }
        // Restores from the same +32 and +16 slots the prologue used, then releases the 48-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
