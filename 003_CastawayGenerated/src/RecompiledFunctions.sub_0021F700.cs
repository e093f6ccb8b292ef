/*
 * Runs one guest routine against the CPU register context and emulated RAM, with registers
 * numbered by the MIPS convention (29 is the stack pointer, 31 the return address, 0 reads as
 * zero). It passes register 5 to sub_001D9DF0 and stops early when that returns zero. Otherwise it
 * sets up a stack record through sub_0025C5B8 and sub_0025CB68 and asks the returned object to
 * fill a pointer slot at sp+16. Depending on further calls on that pointer, it may store the
 * pointer at offset 60 of the register-5 object and walk two nested index ranges through it. Calls
 * on guest objects go through RuntimeDispatcher.CallIndirect: a signed 16-bit offset and a 32-bit
 * target are read from the table that the object's first word points to, the offset is added to
 * the object pointer to form register 4, and the target is called.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in guest registers, with register 5 as the object it works on, and ends
    /// through RuntimeDispatcher.OnReturn rather than a C# return value. Each guest call is
    /// preceded by writing register 31, so that the callee's return is tied to the matching guest
    /// address.
    /// </summary>
    public static void sub_0021F700(CpuContext* ctx, byte* ram)
    {
        // exitPath decides how the tail loads register 5 and which return address it records for
        // the final slot call. ExitReload reloads the slot at sp+16 first. ExitRelease and
        // ExitReleaseAfterQuery keep register 5 as already set and differ only in the recorded
        // address, 0x21F96C or 0x21F990.
        const int ExitReload = 0;
        const int ExitRelease = 1;
        const int ExitReleaseAfterQuery = 2;

        // When the dispatcher takes this entry address, nothing below runs, not even the frame
        // setup.
        if (RuntimeDispatcher.CheckEntry(0x0021F700u, ctx, ram)) return;
        // Reserves a 144-byte frame. Registers 16 to 21 are saved at offsets 128, 112, 96, 80, 64
        // and 48, and register 31 at 32; all are restored at the end. The stack record starts at
        // sp+0 and the pointer slot sits at sp+16, below these saves.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // Register 17 keeps the incoming object from register 5 across the calls below, until the
        // outer loop reuses it. Adding register 0 is a plain move.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(31, 0x21F72C);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001D9DF0(ctx, ram);
        // A zero result from sub_001D9DF0 skips all the work and goes straight to the restore.
        // Register 16 is read back from sp+128 on both paths.
        bool branch0x0021f76c = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        if (!branch0x0021f76c)
        {
            // sub_0025C5B8 gets the stack record at sp+0 in register 4, the word at offset 4 of
            // the argument object in register 5, and the low 16 bits of the first result in
            // register 6. For example, a result of 0x00123456 passes 0x3456.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x21F744);
            ctx->SetU64(6, ctx->GetU64(2) & 0xFFFFUL);
            sub_0025C5B8(ctx, ram);
            ctx->SetU64(31, 0x21F74C);
            // The slot is zeroed before any call can fill it, so the later null checks on it see 0
            // rather than old stack contents.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            sub_0025CB68(ctx, ram);
            // sub_0025CB68 returns an object in register 2. Register 18 becomes that object plus
            // the signed offset at table+40, and register 16 keeps table+40 so that the target at
            // table+44 can be read after the next call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 40)));
            ctx->SetS32(16, ctx->GetS32(4) + 40);
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            bool branch0x0021f804 = ((ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0) != 0;
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
            // A nonzero slot has its 24/28 entry called and is then set back to zero before its
            // address is passed on.
            if (!branch0x0021f804)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint u32member2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x21F77C);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(u32member2, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // Register 5 is built as 0x6BF30000 ORed with 0x2230, giving 0x6BF32230, and is passed
            // unchanged to the 40/44 entry.
            ctx->SetS32(5, 0x6BF30000);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 0x2230UL);
            uint u32member3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x21F7A0);
            // The 40/44 call gets the adjusted object in register 4, the constant in register 5,
            // the word at offset 4 of the argument object in register 6, and the address of the
            // sp+16 slot in register 7. The slot is read back right after the call.
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(u32member3, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // If the slot is still empty after the call, the routine skips to the restore, and no
            // final slot call happens.
            bool branch0x0021f8b4 = ((ctx->GetU64(6) == ctx->GetU64(0)) ? 1 : 0) != 0;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!branch0x0021f8b4)
            {
                // Calls the slot object's own 40/44 entry, with the stack record address in
                // register 5. A zero result selects the branch that first runs sub_0025C630 and
                // then repeats this query.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                uint u32member4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x21F7C0);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(u32member4, ctx, ram);
                // ExitReload stays unless a branch below sets another path.
                int exitPath = ExitReload;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetU64(31, 0x21F828);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_0025C630 receives the stack record and the word at offset 8 of the
                    // argument object. After it, the same 40/44 entry is called again on the slot
                    // object.
                    sub_0025C630(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    uint u32member8 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x21F844);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(u32member8, ctx, ram);
                    // If the repeated query still returns zero, the routine goes to the final slot
                    // call with register 5 already holding the slot pointer.
                    bool branch0x00214bd4 = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (branch0x00214bd4)
                    {
                        exitPath = ExitReleaseAfterQuery;
                    }
                    else
                    {
                        // Offset 60 of the argument object holds a pointer. When it is already
                        // nonzero, nothing is stored there and no iteration happens.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                        bool branch0x00220060 = ((ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0) != 0;
                        ctx->SetS32(3, ctx->GetS32(17) + 60);
                        if (branch0x00220060)
                        {
                            exitPath = ExitRelease;
                        }
                        else
                        {
                            // Register 16 still holds sp+16 and register 3 holds the address of
                            // offset 60. This compares the two addresses, not their contents, and
                            // skips the store step when they are equal.
                            bool branch0x0021f90c_2 = ((ctx->GetU64(16) != ctx->GetU64(3)) ? 1 : 0) != 0;
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            if (branch0x0021f90c_2)
                            {
                                // Store step for a nonzero slot pointer: its 16/20 entry is
                                // called, any pointer already at offset 60 has its 24/28 entry
                                // called, and then the slot pointer is written to offset 60. A
                                // zero slot pointer skips all of this.
                                bool branch0x0021fb14 = ((ctx->GetU64(16) != ctx->GetU64(0)) ? 1 : 0) != 0;
                                if (branch0x0021fb14)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                                    uint u32member9 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x21F87C);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(u32member9, ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                                    bool branch0x00221014 = ((ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0) != 0;
                                    if (!branch0x00221014)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                                        uint u32member10 = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x21F89C);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(u32member10, ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(16));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(16));
                                    }
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                }
                            }
                            // Register 16 is the outer index and starts at 0. The 112/116 entry of
                            // the slot object returns the outer count into register 21.
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                            uint u32member11 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x21F8BC);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(u32member11, ctx, ram);
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                            bool branch0x00220094 = ((ctx->GetS64(21) <= 0L) ? 1 : 0) != 0;
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            // A count of zero or less skips both loops, because the comparison is
                            // signed.
                            if (!branch0x00220094)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                while (true)
                                {
                                    // Each outer pass calls the 120/124 entry with the index in
                                    // register 5. Register 20 holds index+1 because register 16 is
                                    // reused as the inner index. The result overwrites register
                                    // 17, and nothing later reads register 17 until it is
                                    // restored.
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(20, ctx->GetS32(16) + 1);
                                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                                    uint u32member12 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x21F8E8);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(u32member12, ctx, ram);
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool branch0x002200f4 = ((ctx->GetU64(17) == ctx->GetU64(0)) ? 1 : 0) != 0;
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!branch0x002200f4)
                                    {
                                        // For a nonzero element, the 352/356 entry gives an inner
                                        // count in register 18, and the 384/388 entry is then
                                        // called once for each index. For example, an outer count
                                        // of 2 with inner counts 3 and 0 runs 384/388 three times,
                                        // with indices 0, 1 and 2 on the first element.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
                                        uint u32member13 = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x21F908);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(u32member13, ctx, ram);
                                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                        bool branch0x00220198 = ((ctx->GetS64(18) <= 0L) ? 1 : 0) != 0;
                                        if (!branch0x00220198)
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            while (true)
                                            {
                                                // Register 5 takes the index before register 16 is
                                                // incremented, so the calls see 0 up to count-1. The
                                                // loop ends when the incremented value reaches the
                                                // count.
                                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388));
                                                uint u32member14 = ctx->GetU32(2);
                                                ctx->SetU64(31, 0x21F930);
                                                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                                RuntimeDispatcher.CallIndirect(u32member14, ctx, ram);
                                                // Register 3 receives the signed less-than result as
                                                // 0 or 1. The element's table pointer is then
                                                // reloaded into register 3 for the next pass.
                                                ctx->SetU64(3, ((ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0)));
                                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                                {
                                                    break;
                                                }
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            }
                                        }
                                    }
                                    // The outer index advances from register 20, and the slot
                                    // object's table pointer is reloaded through register 19
                                    // before the next pass.
                                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(2, ((ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Nonzero result from the first query: the store step runs only when offset 60
                    // is empty and its address differs from the slot's. When the slot itself is
                    // empty, the exit uses register 5 as 0, so no slot call follows.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                    bool branch0x0021f8f0 = ((ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0) != 0;
                    ctx->SetS32(3, ctx->GetS32(17) + 60);
                    if (!branch0x0021f8f0)
                    {
                        bool branch0x0021f90c = ((ctx->GetU64(16) != ctx->GetU64(3)) ? 1 : 0) != 0;
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        if (branch0x0021f90c)
                        {
                            bool branch0x0021faec = ((ctx->GetU64(16) != ctx->GetU64(0)) ? 1 : 0) != 0;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            if (!branch0x0021faec)
                            {
                                exitPath = ExitRelease;
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                                uint u32member6 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x21F7F8);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(u32member6, ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                                bool branch0x0021fad8 = ((ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0) != 0;
                                if (!branch0x0021fad8)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                                    uint u32member7 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x21F818);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(u32member7, ctx, ram);
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(16));
                            }
                        }
                    }
                }
                // Reloading register 5 from sp+16 picks up the slot pointer on the paths that left
                // register 5 holding something else, such as after the loops.
                if (exitPath == ExitReload)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    exitPath = ExitRelease;
                }
                // The final 24/28 call on the slot pointer runs only when that pointer is nonzero.
                // Register 16 is read back from sp+128 both before and after the call.
                bool branch0x0021fb6c = ((ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0) != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                if (!branch0x0021fb6c)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint u32member15 = ctx->GetU32(2);
                    // The return address differs only by exit path; both values lead to the same
                    // restore code here.
                    ctx->SetU64(31, exitPath == ExitRelease ? 0x21F96CUL : 0x21F990UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(u32member15, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            }
        }
        // Restores registers 17 to 21 and register 31 from the frame, then pops the 144 bytes and
        // hands control back through the recorded return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
