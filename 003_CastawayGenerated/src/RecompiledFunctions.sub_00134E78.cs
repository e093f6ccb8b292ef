/*
 * Runs one routine over PS2 state: every register lives in the CpuContext and every load and store
 * goes through Ps2Memory into ram, with register 29 as stack pointer, 31 as return address, 4 to 9
 * as arguments and 2 as result. sub_00134E78 takes a record pointer in register 4 and a second
 * value in register 5. It hands off to sub_00135D70 when the record's +16 word is zero and its +0
 * and +4 words both hold 32; otherwise it runs a long chain of direct calls and
 * RuntimeDispatcher.CallIndirect calls. Most indirect calls follow one pattern: read a table
 * pointer from an object, take a signed halfword adjustment and a target address from a slot, and
 * pass object plus adjustment in register 4. Registers 16 to 21 and 31 are saved in a 1024-byte
 * frame on entry and restored on both routes before OnReturn.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00134E78.</summary>
    public static void sub_00134E78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry the function leaves at once, before the stack
        // pointer moves or any register is saved, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0013_4E78u, ctx, ram)) return;
        // Reserves a 1024-byte frame; offsets 912 to 1023 hold the saved return address and
        // registers 16 to 21, and lower offsets serve as scratch records handed to callees.
        ctx->SetS32(29, ctx->GetS32(29) + -1024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1008u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928u, ctx->GetVec(21));
        // Register 0 always reads as zero, so adding it is a plain copy; register 16 keeps the
        // record pointer until the +216 slot result replaces it near the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 992u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 912u, ctx->GetU64(31));
        // The word at record+16 picks the route: nonzero resets the record, zero checks whether it
        // already has the 32/32 shape that sub_00135D70 handles.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        bool branchCondition = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 21 holds the second argument across all calls; it is only passed on, as the
        // third argument of sub_001353F0.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        bool finished = false;
        if (!branchCondition)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 32);
            bool branchCondition2 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 2 gets the base 4849664 whatever the comparison decides, and the other two
            // routes set the same value, so the long body always starts with this base.
            ctx->SetS32(2, 4849664);
            if (!branchCondition2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                bool branchCondition3 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetS32(2, 4849664);
                // Taken only when record+16 is 0 and the words at +0 and +4 both equal 32; any
                // other case with +16 zero falls into the long body with the record unchanged.
                if (branchCondition3)
                {
                    // Before each direct or indirect call register 31 is set to the address after
                    // the call site, since the callee returns through it.
                    ctx->SetU64(31, 0x0013_4ECCu);
                    RecompiledFunctions.sub_00135D70(ctx, ram);
                    // Register 2 from sub_00135D70 is left as this function's result; register 16
                    // is reloaded here because the shared epilogue restores only 17 to 21 and 31.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1008u));
                    finished = true;
                }
            }
        }
        else
        {
            ctx->SetS32(3, 128);
            ctx->SetS32(2, 32);
            // Resets the record: +4 and +0 become 128 and +8 becomes 32, while +16 stays nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetS32(2, 4849664);
        }
        if (!finished)
        {
            // First table call: register 6 is the object stored at base+1832, register 4 becomes
            // that object plus the signed halfword at its table+144, the target comes from
            // table+148, and register 5 is zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
            // Register 20 keeps the base so the object at +1832 is re-read from memory before each
            // later use, as argument registers are not preserved across calls.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
            uint t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_4F0Cu);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            // The first call's result moves to register 19 and stays there as the object most
            // later calls act on or receive; sub_003EA0E0 gets the frame base in register 4.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_4F18u);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_003EA0E0(ctx, ram);
            // sub_00135220 receives the record, the frame base and the register 19 object in
            // registers 4, 5 and 6.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_4F28u);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            RecompiledFunctions.sub_00135220(ctx, ram);
            ctx->SetS32(2, 5308416);
            // Chooses the next object: the +20 word of the pointer found at 5308416+20192 if
            // nonzero, otherwise the +20 word of that pointer's +24 pointer when the latter is
            // nonzero, otherwise 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20192u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            bool branchCondition5 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (!branchCondition5)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                bool branchCondition6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCondition6)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                }
            }
            // Dispatches through the chosen object's table at +76, slot +16/+20, with register 5 =
            // the register 19 object and register 6 = 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_4F68u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // Builds word pairs in the frame: 1065353216 is the IEEE-754 bit pattern of 1.0f, so
            // sp+848 holds (0, 0), sp+864 holds (1.0, 1.0), sp+880 holds (0, 1.0) and sp+896 holds
            // (1.0, 0).
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetS32(2, ctx->GetS32(29) + 864);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, ctx->GetS32(29) + 880);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408u));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(29) + 848);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 852u, ctx->GetU32(0));
            ctx->SetS32(9, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetFpuBits(0));
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetS32(8, ctx->GetS32(29) + 896);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetU32(0));
            ctx->SetS32(9, ctx->GetS32(9) + -21968);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 900u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 896u, ctx->GetFpuBits(0));
            // The call then gets register 4 = register 19 object plus the halfword at its
            // table+408, 5 to 8 = the four pairs above, 9 = 5308416 - 21968, and FPU register 12 =
            // the zero word at sp+900.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412u));
            uint t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_4FCCu);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 900u));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            // Register 5 carries the address record+204, not a value read from it.
            ctx->SetS32(5, ctx->GetS32(16) + 204);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
            uint t4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_4FE4u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            // Two calls through the table stored at record+504, slots +72/+76 then +48/+52, each
            // with register 4 = record plus adjustment and register 5 = the register 19 object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint t5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_4FFCu);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint t6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_5014u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            // Slot +64/+68 of the base+1832 object, which here also receives the object itself in
            // register 5; the same slot is called again near the end.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            uint t7 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013_502Cu);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            // Fills a record at sp+848 (register 17); later stores win, leaving +0..+11 zero,
            // +16/+18 = halfwords at record+0 and record+4 (the 64s are overwritten), +20/+22
            // zero, +24 = 1, +25 = 0, +26 = 32 or 16, +27 = 0, +28 = 4915200 - 22872.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetU32(0));
            ctx->SetS32(3, 64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 852u, ctx->GetU32(0));
            ctx->SetS32(9, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 856u, ctx->GetU32(0));
            ctx->SetS32(6, 32);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 16u, (ushort)ctx->GetU32(3));
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 18u, (ushort)ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + -22872);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 24u, (byte)ctx->GetU32(9));
            ctx->SetS32(7, 16);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 873u, (byte)ctx->GetU32(0));
            ctx->SetS32(8, 32);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 26u, (byte)ctx->GetU32(6));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 876u, ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 864u, (ushort)ctx->GetU32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 866u, (ushort)ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 875u, (byte)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 868u, (ushort)ctx->GetU32(0));
            // Example: after the reset route record+8 is 32, so byte +26 stays 32 and +16/+18
            // become 128; a record whose +8 word equals 16 gets 16 instead.
            bool branchCondition7 = !(ctx->GetU64(5) == ctx->GetU64(7));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 870u, (ushort)ctx->GetU32(0));
            if (!branchCondition7)
            {
                ctx->SetS32(8, 16);
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 874u, (byte)ctx->GetU32(8));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 872u, (byte)ctx->GetU32(9));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 873u, (byte)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 868u, (ushort)ctx->GetU32(0));
            // Passes the sp+848 record to slot +200/+204 of the base+1832 object; the returned
            // pointer replaces register 17 and is what sub_0045F648, sub_0045F898 and sub_001353F0
            // receive and what the later null check tests.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
            uint t8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_50C0u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
            // Register 18 takes the word at sp+144, an offset this function never writes, after
            // the frame base was handed to sub_003EA0E0 and sub_00135220; it is the object for the
            // +80/+84 slot here and for the +232 slot later.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
            uint t9 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_50E0u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            // The register 19 object's table pointer is read from its +96 word; slot +496/+500
            // gets 0 and 5, and sub_0040B690 then gets the frame base with the same 0 and 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 5);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500u));
            uint t10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_50FCu);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t10, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_510Cu);
            ctx->SetS32(6, 5);
            RecompiledFunctions.sub_0040B690(ctx, ram);
            // sub_00402F90 gets the frame base and the register 19 object.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_5118u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            RecompiledFunctions.sub_00402F90(ctx, ram);
            // record+16 is re-read after the calls; only when it is zero does slot +232/+236 run
            // with the register 18 object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            bool branchCondition8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
            if (!branchCondition8)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 232u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                uint t11 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0013_513Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint t12 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013_5158u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t12, ctx, ram);
            ctx->SetU64(31, 0x0013_5160u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_0045F648 always gets the register 17 pointer, and sub_0045F898 follows only when
            // record+12 is nonzero.
            RecompiledFunctions.sub_0045F648(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            bool branchCondition9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branchCondition9)
            {
                ctx->SetU64(31, 0x0013_5174u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RecompiledFunctions.sub_0045F898(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // sub_001353F0 gets record, register 17 pointer and the saved second argument; its
            // register 2 result is parked in register 18 and becomes this function's return value.
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_5184u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RecompiledFunctions.sub_001353F0(ctx, ram);
            // The remaining table calls run only when the register 17 pointer is non-null.
            bool branchCondition10 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (!branchCondition10)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                uint t13 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013_51A8u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t13, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                // Register 16 now holds the +216 slot result, so the record pointer is gone until
                // reloaded from the frame.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                uint t14 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0013_51C8u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t14, ctx, ram);
                // A nonzero +216 result triggers a second call to slot +64/+68, again with the
                // base+1832 object in register 5.
                bool branchCondition11 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                if (!branchCondition11)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                    uint t15 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013_51E4u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t15, ctx, ram);
                }
            }
            // sub_0040B620 is called on the frame base with 0 before the result is set.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013_51F4u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_0040B620(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            // Register 16 must come from the frame here because it was reused for the +216 result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1008u));
        }
        // Shared epilogue for both routes: reloads 17 to 21 and 31 from the entry offsets,
        // releases the 1024 bytes and returns through OnReturn with the restored address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 992u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 912u));
        ctx->SetS32(29, ctx->GetS32(29) + 1024);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
