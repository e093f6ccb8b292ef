/*
 * Executes one guest routine against the emulated CPU state and RAM. It reserves a 1104-byte stack
 * frame, saves the registers it reuses, folds one counter word into the unsigned maximum stored
 * next to it, clears the counter, and calls through the table of the object passed in register 4.
 * If the word at offset 44 of a fixed structure is zero, it then runs a long series of direct and
 * table calls on that object and on two objects those calls return, passing stack buffers filled
 * with float values. Both paths end by calling sub_004369F0 on the fixed structure, restoring the
 * saved registers and handing register 31 to the dispatcher's return hook.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0041C9C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the routine ends at once, before any
        // frame is reserved or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x41C9C8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(6, 4849664);
        ctx->SetS32(5, 4849664);
        // Register 29 is the stack pointer. The 1104 bytes reserved here are given back just
        // before the return. The register saves use offsets 928 to 1096, the float buffers use 848
        // to 924, and the frame base itself is passed as a buffer to several direct calls.
        ctx->SetS32(29, ctx->GetS32(29) + -1104);
        // Both words sit at one fixed base plus 6976 and 6980. Registers 6 and 5 keep that base so
        // the write-backs below can reuse it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 6976u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 6980u));
        // Saves 128-bit registers 16 to 23 and 30, the 64-bit register 31 and float registers 20
        // and 21, all of which this routine overwrites. The epilogue reloads each one from the
        // same offset, so any new save needs a matching restore.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1008u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1072u, ctx->GetVec(16));
        // Register 0 is the MIPS zero register, so adding it is how a copy is written throughout.
        // Register 20 keeps the incoming object for the whole routine.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1056u, ctx->GetVec(17));
        // This is an unsigned 64-bit compare: register 2 becomes 1 when the word at +6980 is below
        // the word at +6976, else 0.
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1u : 0u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1040u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1024u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 992u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 928u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1096u, ctx->GetFpuBits(21));
        var eq_ok1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1088u, ctx->GetFpuBits(20));
        // Example: with 7 at +6976 and 5 at +6980 the compare gives 1, so 7 is copied into +6980.
        // With 3 and 5 it gives 0 and +6980 keeps 5. Either way +6976 is then cleared to zero.
        if (!eq_ok1)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 6980u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 6976u, ctx->GetU32(0));
        // This is the call pattern for register 20's object. Its first word points to a table; the
        // signed halfword at an entry is added to the object pointer to form the object argument,
        // and the word 4 bytes later is the target. Here the entry is 400.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 400u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 404u));
        uint dispatch_addr1 = ctx->GetU32(3);
        // Before each call, register 31 receives the guest return address. That is why it was
        // saved on entry and must be reloaded before OnReturn.
        ctx->SetU64(31, 4311604ul);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(dispatch_addr1, ctx, ram);
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(0));
        // Register 16 addresses a fixed structure 27984 bytes past the constant in register 4.
        // Register 30 keeps that constant because register 30 is saved and restored here and
        // survives the calls, while register 16 is reused later.
        ctx->SetS32(16, ctx->GetS32(4) + 27984);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        var ne_ok1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        // The long block runs only when the word at offset 44 of that structure is zero. Otherwise
        // control goes straight to the shared tail.
        if (!ne_ok1)
        {
            ctx->SetU64(31, 4311636ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00436800(ctx, ram);
            ctx->SetU64(31, 4311644ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00436B10(ctx, ram);
            ctx->SetU64(31, 4311652ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003EA0E0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
            uint dispatch_addr2 = ctx->GetU32(2);
            ctx->SetU64(31, 4311676ul);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr2, ctx, ram);
            // The result of entry 144 becomes register 19, a second object whose word at offset 96
            // points to its table. Each later dispatch on it rereads that word, adds the entry's
            // halfword to register 19 and calls the word that follows.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            // Arguments for entry 472: registers 6 and 7 are 1 and registers 5 and 8 are zero. The
            // same call repeats later with the same values.
            ctx->SetS32(7, 1);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476u));
            uint dispatch_addr3 = ctx->GetU32(2);
            ctx->SetU64(31, 4311716ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr3, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 328u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));
            uint dispatch_addr4 = ctx->GetU32(2);
            ctx->SetU64(31, 4311744ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr4, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // The bit pattern in register 1 moves unchanged into float register 12 as a float
            // argument, alongside register 6 set to 5.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480u));
            ctx->SetS32(6, 5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484u));
            uint dispatch_addr5 = ctx->GetU32(2);
            ctx->SetU64(31, 4311784ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr5, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532u));
            uint dispatch_addr6 = ctx->GetU32(2);
            ctx->SetU64(31, 4311812ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr6, ctx, ram);
            ctx->SetU64(31, 4311820ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_004342B8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(5, 5);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
            uint dispatch_addr7 = ctx->GetU32(2);
            ctx->SetU64(31, 4311844ul);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr7, ctx, ram);
            // Entry 160, called with argument 5, yields a third object kept in register 21. Its
            // 64-bit word at 72 and its byte at 89 are copied into registers 23 and 22 so both can
            // be put back after the temporary changes below.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 924u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 72u));
            var ne_ok2 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetZ32(22, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 89u));
            // Byte 89 is set to zero when the words at offsets 924 and 28 of register 20's object
            // are equal, and to 96 when they differ.
            if (!ne_ok2)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 89u, (byte)ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 96);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 89u, (byte)ctx->GetU32(2));
            }
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 72u));
            // Builds a mask. The low 32 bits start as 0xBFFF0000; OR 0xFFFF gives 0xBFFFFFFF,
            // shifting left 4 gives 0xBFFFFFFF0, and OR 15 gives 0xBFFFFFFFF. Within the low 36
            // bits only bit 34 is zero, so the AND clears that bit of the word at 72.
            ctx->SetS32(3, -1073807360);
            ctx->SetU64(3, ctx->GetU64(3) | 65535u);
            ctx->SetU64(3, ctx->GetU64(3) << 4);
            ctx->SetU64(3, ctx->GetU64(3) | 15u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 6);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4311928ul);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(21) + 72u, ctx->GetU64(2));
            sub_0040B690(ctx, ram);
            // Float register 21 takes the zero register's bits, which is 0.0. Float register 20 is
            // later set from the pattern in register 1, and these two values fill the stack
            // buffers below.
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4311944ul);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00402F90(ctx, ram);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
            uint dispatch_addr8 = ctx->GetU32(2);
            ctx->SetU64(31, 4311980ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr8, ctx, ram);
            // Two copies of float 21 at +864 and +868 form a pair addressed by register 17.
            // Register 18 points at +848 and is the first argument to entry 432; for this entry
            // the object adjustment goes into register 5 rather than 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetFpuBits(21));
            ctx->SetS32(17, ctx->GetS32(29) + 864);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 868u, ctx->GetFpuBits(21));
            ctx->SetS32(18, ctx->GetS32(29) + 848);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
            uint dispatch_addr9 = ctx->GetU32(2);
            ctx->SetU64(31, 4312024ul);
            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(dispatch_addr9, ctx, ram);
            // Entry 432 is called again, now with the +864 pair first and a pair of float 20
            // values at +880 in register 16. Register 16 no longer addresses the fixed structure,
            // so that address is recomputed from register 30 later.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetFpuBits(20));
            ctx->SetS32(16, ctx->GetS32(29) + 880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
            uint dispatch_addr10 = ctx->GetU32(3);
            ctx->SetU64(31, 4312064ul);
            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(dispatch_addr10, ctx, ram);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(7, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 472u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 476u));
            uint dispatch_addr11 = ctx->GetU32(2);
            ctx->SetU64(31, 4312100ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr11, ctx, ram);
            // Entry 552 takes registers 6 and 8 as 1, registers 5, 7 and 9 as zero, and float 12
            // as a copy of float 21.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 552u));
            ctx->SetS32(8, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 556u));
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            uint dispatch_addr12 = ctx->GetU32(2);
            ctx->SetU64(31, 4312144ul);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(dispatch_addr12, ctx, ram);
            // Entry 408 of register 19's table gets five buffers, with float 12 set to float 21.
            // Register 5 holds the +880 pair, now rewritten with float 21; register 6 holds the
            // +896 pair of float 20; registers 7 and 8 hold +848 and +864; register 9 holds four
            // float 20 values at +912 to +924.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetS32(2, ctx->GetS32(29) + 896);
            ctx->SetS32(3, ctx->GetS32(29) + 912);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408u));
            ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetFpuBits(21));
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 884u, ctx->GetFpuBits(21));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 896u, ctx->GetFpuBits(20));
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(20));
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 912u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412u));
            uint dispatch_addr13 = ctx->GetU32(2);
            ctx->SetU64(31, 4312228ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(dispatch_addr13, ctx, ram);
            // Puts back the byte at 89 and the word at 72 of register 21's object, so the earlier
            // edits last only across the calls in between.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 89u, (byte)ctx->GetU32(22));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(21) + 72u, ctx->GetU64(23));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            // Entry 152 of register 20's table receives register 19 as its second argument.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint dispatch_addr14 = ctx->GetU32(2);
            ctx->SetU64(31, 4312260ul);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatch_addr14, ctx, ram);
            ctx->SetU64(31, 4312268ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_004342C0(ctx, ram);
            ctx->SetU64(31, 4312276ul);
            // Register 30 plus 27984 is the fixed structure again, since register 16 was reused.
            ctx->SetS32(4, ctx->GetS32(30) + 27984);
            sub_004368F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4312288ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040B620(ctx, ram);
        }
        // This shared tail runs on both paths. Register 30 was set before the branch, so the
        // structure address is valid either way. The second argument is the word at offset 1800 of
        // the same base used for the counter words, plus 36.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, ctx->GetS32(30) + 27984);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
        ctx->SetU64(31, 4312308ul);
        ctx->SetS32(5, ctx->GetS32(5) + 36);
        sub_004369F0(ctx, ram);
        // Reloads every register saved on entry from the same offsets, undoing all changes the
        // calls made to them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1072u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1056u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1040u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1024u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1008u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 992u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 928u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1096u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088u));
        // Releases the frame and passes the restored register 31 to the dispatcher's return hook.
        ctx->SetS32(29, ctx->GetS32(29) + 1104);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
