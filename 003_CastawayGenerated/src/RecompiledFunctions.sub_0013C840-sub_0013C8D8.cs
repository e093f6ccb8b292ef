/*
 * Two routines run against a shared CpuContext register file and the ram byte array: they read and
 * write memory through Ps2Memory and pass control to other routines, either directly or through
 * RuntimeDispatcher.CallIndirect. Each one first lets RuntimeDispatcher.CheckEntry skip the whole
 * body. Otherwise it builds a stack frame below register 29, saves register 31 and the vector
 * registers it overwrites, then restores them and hands register 31 to RuntimeDispatcher.OnReturn.
 * sub_0013C840 follows a pointer chain and stores a status byte into the object passed in register
 * 4. sub_0013C8D8 copies fields from a record returned by a table call into the object in register
 * 4 and calls more table entries on it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and writes one byte at offset 36 of it; registers 2,
    /// 3, 4, 5 and 31 are left changed.
    /// </summary>
    public static void sub_0013C840(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, nothing is pushed, so returning here leaves register 29
        // untouched.
        if (RuntimeDispatcher.CheckEntry(0x0013C840, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Register 2 is 5308416, so the word is read from 5308416 + 20184 = 5328600.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));
        // The argument is kept in register 16 because register 4 is reused for call arguments
        // below; register 16's prior value is saved at sp+16 and restored before returning.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The test is taken before the return address is stored, but that store changes no
        // register, so the outcome is the same.
        bool bcond_13C874 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only when the word at 5328600 is zero is sub_004127D8 called, with register 4 = 5832704
        // - 9800 = 5822904 and registers 6 and 7 cleared; its result in register 2 then replaces
        // the zero word as the next call's first argument.
        if (!bcond_13C874)
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 707395584);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 62569ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1296504ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
        }
        ctx->SetS32(5, 4915200);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1296520ul);
        ctx->SetS32(5, ctx->GetS32(5) + -26688);
        // Register 5 holds 4915200 - 26688 = 4888512 as the second argument.
        sub_00455030(ctx, ram);
        bool resultIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool hasEntry = false;
        // A non-null result is kept in register 3 so its field at +4 can still be read once
        // register 2 has been overwritten by the field at +12.
        if (!resultIsNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                hasEntry = true;
            }
        }
        // Both a null result and a zero field at +12 collapse to register 2 = 0.
        if (!hasEntry)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A failed lookup is marked by storing 2; a successful one walks three more pointers,
        // reading fields +0, +104 and +4.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 2);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 104u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // A null end of the chain stores 0 rather than 2, so the stored byte tells the two
            // failure cases apart.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The offset 4294967292 wraps around in 32-bit unsigned addition, so it reads the
                // word 4 bytes before the pointer; for pointer 0x1000 the address is 0xFFC.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            }
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 36u, (byte)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Takes an object pointer in register 4; when the word at offset 0 of the object is zero, only
    /// the frame is built and torn down.
    /// </summary>
    public static void sub_0013C8D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013C8D8, ctx, ram)) return;
        // The 112-byte frame holds the return address at sp+0 and six 16-byte slots for vector
        // registers 16 to 21, which carry values across the indirect calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bcond_13C90C = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 30);
        if (!bcond_13C90C)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
            // Each table entry pairs a sign-extended 16-bit adjustment with a 32-bit routine
            // address; the adjustment is added to the object pointer to form register 4. A
            // halfword of 0xFFF0 gives -16, so the pointer can move below the object.
            ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
            uint r31 = ctx->GetU32(2);
            ctx->SetU64(31, 1296668ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r31, ctx, ram);
            // The record returned by the call is kept in register 17 as the source of every field
            // copied below.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // Bit 64 of the record's word at +4 chooses the branch; the table pointer read from
            // the object's +32 is loaded before the branch so both paths can use it.
            ctx->SetU64(2, ctx->GetU64(2) & 64ul);
            bool bcond_13C980 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            if (!bcond_13C980)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 384u));
                ctx->SetS32(21, ctx->GetS32(2) + 96);
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                ctx->SetS32(19, ctx->GetS32(2) + 384);
                ctx->SetS32(18, ctx->GetS32(16) + ctx->GetS32(3));
                bool bcond_13C9C0 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(16) + ctx->GetS32(4));
                // The value passed on to the entry at +388 comes from sub_001249A0 when the
                // object's first word is non-zero, or from sub_0014A050 with the object address +
                // 30 otherwise; both receive register 5 = 0.
                if (!bcond_13C9C0)
                {
                    ctx->SetS32(4, ctx->GetS32(5) + 136);
                    ctx->SetU64(31, 1296732ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249A0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1296752ul);
                    ctx->SetS32(4, ctx->GetS32(16) + 30);
                    sub_0014A050(ctx, ram);
                }
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                uint r31_1 = ctx->GetU32(2);
                ctx->SetU64(31, 1296768ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // The result of this call becomes register 5 for the entry at +100, which chains
                // the two table calls.
                RuntimeDispatcher.CallIndirect(r31_1, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                uint r31_2 = ctx->GetU32(3);
                ctx->SetU64(31, 1296784ul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(r31_2, ctx, ram);
                // This path always clears byte 27, while the other path copies byte 27 from the
                // record.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(0));
            }
            else
            {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 24u));
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                uint r31_3 = ctx->GetU32(3);
                ctx->SetU64(31, 1296812ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r31_3, ctx, ram);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 27u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(2));
            }
            // Bytes 25 and 27 of the object are read back after being written and passed as
            // registers 5 and 6 to the entry at +420; its result is stored in byte 26.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 25u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)ctx->GetU32(2));
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
            ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420u));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25u));
            uint r31_4 = ctx->GetU32(2);
            ctx->SetU64(31, 1296856ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r31_4, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)ctx->GetU32(2));
            // The table pointer at +32 is read again after the call, and the final table call at
            // +468 runs only after bytes 28 and 29 and the word at +4 are copied from the record.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 28u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 28u, (byte)ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 29u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 29u, (byte)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 464u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 468u));
            uint r31_5 = ctx->GetU32(2);
            ctx->SetU64(31, 1296904ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r31_5, ctx, ram);
        }
        // The restore order mirrors the saves, and register 29 is moved back by 112 only after
        // every slot has been read.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
